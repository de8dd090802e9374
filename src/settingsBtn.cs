using UnityEngine;

/// <summary>
/// Applies the saved mute setting at startup and opens the settings panel when clicked.
/// </summary>
public class settingsBtn : MonoBehaviour {

	public GameObject settPanel;

	// Use this for initialization
	void Start () {
		// A saved value of 1 means muted, which silences all audio at startup.
		if (PlayerPrefs.GetInt ("mute") == 1)
			AudioListener.volume = 0f;
		settPanel.SetActive (false);
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnMouseDown(){
		iconsMenu.show = false;
		Overlay.show = true;
		settPanel.SetActive (true);
		settingsPanel.show = true;
		// -1 matches none of the Escape handler's states.
		GLOBAL.actualStat = -1;
	}
}
