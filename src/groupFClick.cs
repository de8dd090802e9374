using UnityEngine;

public class groupFClick : MonoBehaviour {
	
	public static bool show;
	private Animator anim;
	
	// Use this for initialization
	void Start () {
		// Start clears the shared flag, so the panel starts hidden.
		show = false;
		anim = GetComponent<Animator> ();
	}
	
	// Update is called once per frame
	void Update () {
		anim.SetBool ("show", show);
	}
	
	void OnMouseDown() {
		// UI-covered clicks are ignored. Each accepted click adds one to actualStat.
		if (!UnityEngine.EventSystems.EventSystem.current.IsPointerOverGameObject ()) {
			Overlay.show = true;
			show=true;
			GLOBAL.actualStat += 1;
		}
	}
}
