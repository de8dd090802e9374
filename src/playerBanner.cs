using UnityEngine;

public class playerBanner : MonoBehaviour {
	
	private GetTeam gt;
	private SpriteRenderer sr;
	
	// Use this for initialization
	void Start () {
		gt = GameObject.Find ("GLOBAL").GetComponent<GetTeam> ();
		sr = GetComponent<SpriteRenderer> ();
		// "com" mode reads the team from "team1", other modes from "team". Unset keys read as 0.
		if (PlayerPrefs.GetString("mode")=="com" ) {
			sr.sprite = gt.getBanner(PlayerPrefs.GetInt ("team1").ToString());
		}    
		else sr.sprite = gt.getBanner(PlayerPrefs.GetInt ("team").ToString());
	}
}
