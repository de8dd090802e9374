using UnityEngine;

public class pauseMainMenu : MonoBehaviour {
	
	GameObject overl;

	public GameObject timeGO;


	// Use this for initialization
	void Start () {
		overl = GameObject.Find ("overlay");
	}
	
	void OnMouseDown() {
		timeGO.GetComponent<time> ().activateGO ();
		// timeScale must be restored before leaving, or scaled-time coroutines and physics stay
		// frozen.
		Time.timeScale = 1;
		iconsMenu.show = true;
		playBtn.show = true;
		competitionBtn.show = true;
		Overlay.show = false;
		GameObject.Find ("overlay").SetActive (true);
		overl.GetComponent<SpriteRenderer>().sortingOrder= 0;
		
		// Removes the grandparent object, taking this button with it.
		Destroy (
			transform.parent.transform.parent.gameObject
			);
		
		GLOBAL.actualStat = 0;
		// Volume is restored only when "mute" is 0.
		if (PlayerPrefs.GetInt ("mute") == 0) {
			AudioListener.volume = 1;
		}
	}
}
