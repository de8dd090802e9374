using UnityEngine;

public class groupDClick : MonoBehaviour {
	
	public static bool show;
	private Animator anim;
	
	// Use this for initialization
	void Start () {
		// Start clears the static flag so the panel opens closed.
		show = false;
		anim = GetComponent<Animator> ();
	}
	
	// Update is called once per frame
	void Update () {
		anim.SetBool ("show", show);
	}
	
	void OnMouseDown() {
		// Clicks landing on UI elements are ignored. Otherwise actualStat goes up by one.
		if (!UnityEngine.EventSystems.EventSystem.current.IsPointerOverGameObject ()) {
			Overlay.show = true;
			show=true;
			GLOBAL.actualStat += 1;
		}
	}
}
