using UnityEngine;

public class rateBoxIco : MonoBehaviour {
	
	void Start() {
		PlayerPrefs.SetInt ("playCount", PlayerPrefs.GetInt ("playCount") + 1);
		
		// Increments on every Start. The box stays only on every third count, e.g. 3, 6, 9, and
		// never after rating.
		if (PlayerPrefs.GetInt ("playCount") % 3 != 0 || PlayerPrefs.GetInt ("rated") > 0)
			transform.parent.gameObject.SetActive (false);
	}
	
	void OnMouseDown() {
		PlayerPrefs.SetInt ("rated", 1);
		Application.OpenURL ("market://details?id=com.dallano.HFBUCL2018");
		transform.parent.gameObject.SetActive (false);
	}
}
