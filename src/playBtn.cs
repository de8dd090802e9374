using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// The main menu play button. Its static show flag is copied into the animator every frame, so
/// other scripts can hide or show it by setting that flag.
/// </summary>
public class playBtn : MonoBehaviour {
	Animator anim;
	public static bool show;
	// Use this for initialization
	void Start () {
		anim = GetComponent<Animator> ();
	}
	
	// Update is called once per frame
	void Update () {
		anim.SetBool ("show", show);
	}

	void OnMouseDown(){
		// Ignores clicks that land on a UI element over the button.
		if (!EventSystem.current.IsPointerOverGameObject ()) {
			show = false;
			GLOBAL.teamScore = 0;
			GLOBAL.opponentScore = 0;
			iconsMenu.show = false;
			competitionBtn.show = false;
			pickTeam.show = true;
			groups.show = true;
			// State 1 tells the Escape handler that the team picker is open.
			GLOBAL.actualStat = 1;
		}
	}
}
