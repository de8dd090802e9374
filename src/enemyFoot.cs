/*
 * Each frame, sets shootIt and the Animator "shooting" bool, so the opponent kicks. This happens
 * only while the ball is below the foot's height plus 0.5 and within two units to the foot's left.
 */
using UnityEngine;

public class enemyFoot : MonoBehaviour
{

	public static bool shootIt;
	Animator anim;

	// Use this for initialization
	void Start ()
	{
		Physics2D.IgnoreLayerCollision (10, 11);
		shootIt = false;
		anim = GetComponent<Animator> ();
	}
	
	// Update is called once per frame
	void Update ()
	{
		if (ball.ballPos.y < transform.position.y + 0.5f) {
			if (ball.ballPos.x - transform.position.x > -2) {
				if (ball.ballPos.x - transform.position.x < 0) {

					shootIt = true;
				} else {
					shootIt = false;
				}
			} else {
				shootIt = false;
			}
		} else {
			shootIt = false;
		}

		if (shootIt) {
			anim.SetBool ("shooting", true);
		}
		if (!shootIt) {
			anim.SetBool ("shooting", false);
		}
	}
}
