using UnityEngine;

public class enemyBanner : MonoBehaviour {
	
	private GetTeam gt;
	private SpriteRenderer sr;
	
	// Use this for initialization
	void Start () {
		// Needs an active object named "GLOBAL" with GetTeam. An unset "opponent" reads as 0.
		gt = GameObject.Find ("GLOBAL").GetComponent<GetTeam> ();
		sr = GetComponent<SpriteRenderer> ();
		sr.sprite = gt.getBanner(PlayerPrefs.GetInt ("opponent").ToString());
	}
}
