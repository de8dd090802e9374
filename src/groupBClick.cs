using UnityEngine;

public class groupBClick : MonoBehaviour {
	
	public static bool show;
	private Animator anim;
	
	// Use this for initialization
	void Start () {
		// Start resets the static flag, so the panel begins hidden.
		show = false;
		anim = GetComponent<Animator> ();
	}
	
	// Update is called once per frame
	void Update () {
		anim.SetBool ("show", show);
	}
	
	void OnMouseDown() {
		// Clicks over UI elements are ignored. Every accepted click adds one to actualStat.
		if (!UnityEngine.EventSystems.EventSystem.current.IsPointerOverGameObject ()) {
			Overlay.show = true;
			show=true;
			GLOBAL.actualStat += 1;
		}
	}
}
