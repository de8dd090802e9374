using UnityEngine;

public class groupAClick : MonoBehaviour {
	
	public static bool show;
	private Animator anim;
	
	// Use this for initialization
	void Start () {
		// Start resets the static flag, so the group panel opens closed on every scene load.
		show = false;
		anim = GetComponent<Animator> ();
	}
	
	// Update is called once per frame
	void Update () {
		anim.SetBool ("show", show);
	}
	
	void OnMouseDown() {
		// Ignored when the pointer is over a UI element, so UI taps do not open the group. Each
		// accepted click raises actualStat by one.
		if (!UnityEngine.EventSystems.EventSystem.current.IsPointerOverGameObject ()) {
			Overlay.show = true;
			show=true;
			GLOBAL.actualStat += 1;
		}
	}
}
