using UnityEngine;

public class resumeBtn : MonoBehaviour {
	
private GameObject overl;
	// Use this for initialization
	void Start () {
		overl = GameObject.Find ("overlay");
	}
		
	void OnMouseDown() {
		Time.timeScale = 1;
		pausepanel.show = false;
		Overlay.show = false;
		// Undoes the sorting order of 5 set when pausing.
		overl.GetComponent<SpriteRenderer>().sortingOrder= 0;
		// Volume is restored only when "mute" is 0.
		if (PlayerPrefs.GetInt ("mute") == 0) {
			AudioListener.volume = 1;
		}
	}
}
