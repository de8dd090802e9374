/*
 * Shows the player's face and performs headers. hit starts "header1" only when no header is
 * running and hitAllowed is set. While header is true, the ball entering this trigger is stopped
 * and pushed to the right.
 */
using UnityEngine;

public class head : MonoBehaviour
{

	GameObject globals;

	Animator anim;
	public Rigidbody2D ballRB;
	bool header;
	bool hitAllowed;

	// Use this for initialization
	void Start ()
	{	
		header = false;
		hitAllowed = true;
		anim = GetComponent<Animator> ();
		globals = GameObject.Find ("GLOBAL");
		GetTeam gt = globals.GetComponent<GetTeam> ();
		// In "com" mode the face comes from "team1", otherwise from "team".
		if (PlayerPrefs.GetString ("mode") == "com") {
			GetComponent<SpriteRenderer> ().sprite = gt.getFace (PlayerPrefs.GetInt ("team1").ToString ());
		} else {
			GetComponent<SpriteRenderer> ().sprite = gt.getFace (PlayerPrefs.GetInt ("team").ToString ());	
		}
	}

	void OnTriggerEnter2D (Collider2D col)
	{
		if (col.gameObject.CompareTag ("ball")) {

			if (header) {
				ballRB.velocity = Vector2.zero;
				ballRB.AddForce (new Vector2 (5, -0.2f));
			}
		} 
	}


	public void hit ()
	{
		print ("hit: Yeah");
		print ("header: " + header);
		print ("hitAllowed: " + hitAllowed);
		if (!header && hitAllowed) {	
			header = true;
			hitAllowed = false;
			anim.Play ("header1");
		}
	}

	public void endHit ()
	{
		header = false;
	}

	public void allowHit ()
	{
		hitAllowed = true;
	}
}
