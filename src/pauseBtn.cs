using UnityEngine;
using System.Collections;

public class pauseBtn : MonoBehaviour {
	
	GameObject overl;
	
	// Use this for initialization
	void Start () {
		overl = GameObject.Find ("overlay");
	}
	
	// Update is called once per frame
	void Update () {
		// Escape pauses without muting. Only a click mutes.
		if (Input.GetKeyDown(KeyCode.Escape)) StartCoroutine ("pauseDelay");
	}
	
	
	void OnMouseDown() {
		StartCoroutine("pauseDelay");
		AudioListener.volume = 0;
	}
	
	IEnumerator pauseDelay() {
		overl.GetComponent<SpriteRenderer>().sortingOrder =5;
		pausepanel.show = true;
		Overlay.show = true;
		// WaitForSeconds uses scaled time, so the wait must finish before timeScale is set to 0.
		// This lets the panel animate in.
		yield return new WaitForSeconds (0.35f);
		Time.timeScale = 0;
	}
}
