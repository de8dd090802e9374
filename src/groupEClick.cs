using UnityEngine;

public class groupEClick : MonoBehaviour {
	
	public static bool show;
	private Animator anim;
	
	// Use this for initialization
	void Start () {
		// The static flag is reset to false whenever this object starts.
		show = false;
		anim = GetComponent<Animator> ();
	}
	
	// Update is called once per frame
	void Update () {
		anim.SetBool ("show", show);
	}
	
	void OnMouseDown() {
		// No effect while the pointer is over UI. Each accepted click increments actualStat.
		if (!UnityEngine.EventSystems.EventSystem.current.IsPointerOverGameObject ()) {
			Overlay.show = true;
			show=true;
			GLOBAL.actualStat += 1;
		}
	}
}
