/*
 * Reads every touch each frame and routes it to the player. A stationary touch on a collider
 * tagged s, l, r or u kicks, moves or jumps, and a touch ending there releases that action. Also
 * runs the goal sequence: while gooal is set, it pauses the clock through time.wait and shows this
 * renderer. After two seconds it raises the goal flags of the player, enemy and ball so each
 * resets.
 */
using UnityEngine;
using System.Collections;

public class goal : MonoBehaviour
{

	public static bool gooal;
	bool touching, animating;
	public GameObject player;
	playerControl control;
	shoot foot;

	Renderer rend;
	// Use this for initialization
	void Start ()
	{	
		rend = GetComponent<Renderer> ();
		rend.enabled = false;
		gooal = false;
		control = player.GetComponent<playerControl> ();
		foot = player.transform.Find ("bootContainer1").GetComponent<shoot> ();
	}
	
	// Update is called once per frame
	void Update ()
	{
		if (gooal && !animating) {
			StartCoroutine (goalAnim ());
		}
		for (int i = 0; i < Input.touchCount; i++) {
			var tpos = Camera.main.ScreenToWorldPoint (Input.GetTouch (i).position);
			var tpos2d = new Vector2 (tpos.x, tpos.y);
			var hit = Physics2D.OverlapPoint (tpos2d);


			if (Input.GetTouch (i).phase == TouchPhase.Stationary && hit) {
				if (hit.transform.gameObject.CompareTag ("s")) {
					// Any stationary touch on another collider releases the kick.
					foot.shootball ();
				} else
					foot.unshootball ();
				if (hit.transform.gameObject.CompareTag ("l")) {
					control.onLeftArrow ();
				}
				if (hit.transform.gameObject.CompareTag ("r")) {
					control.onRightArrow ();
				}
				if (hit.transform.gameObject.CompareTag ("u")) {
					control.onUpArrow ();
				}
			}
			if (Input.GetTouch (i).phase == TouchPhase.Ended) {
				if (hit) {
					if (hit.transform.gameObject.CompareTag ("s")) {
						foot.unshootball ();
					}
					if (hit.transform.gameObject.CompareTag ("u")) {
						control.onJumpBtnUp ();
					}
				}
				// Lifting a finger off either arrow stops horizontal movement.
				if (hit && (hit.transform.gameObject.CompareTag ("r") || hit.transform.gameObject.CompareTag ("l"))) {
					control.onMoveBtnUp ();
				}
			}
		}
	}

	IEnumerator goalAnim ()
	{
		animating = true;
		time.wait = true;
		rend.enabled = true;
		yield return new WaitForSeconds (2);
		playerControl.goal = true;
		enemy.goal = true;
		ball.goal = true;
		gooal = false;
		rend.enabled = false;
		animating = false;

	}

}
