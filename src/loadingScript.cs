using UnityEngine;
using System.Collections;

public class loadingScript : MonoBehaviour {
	
	public GameObject UI;

	// Use this for initialization
	void Start () {
		Social.localUser.Authenticate ((bool success) => { });
		StartCoroutine ("loading");
	}
	
	IEnumerator loading() {
		// Fixed 4 s splash, independent of actual load progress.
		yield return new WaitForSeconds (4.0f);
		iconsMenu.show = true;
		competitionBtn.show = true;
		playBtn.show = true;
		gameObject.SetActive (false);
		UI.SetActive (true);
	}
}
