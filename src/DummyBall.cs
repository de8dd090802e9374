/*
 * Kicks a practice ball forward and slightly upward when a boot hits it during a shot, and can
 * return the ball to its start point.
 */
using UnityEngine;

public class DummyBall : MonoBehaviour {

	float enemyShootPower;
	Rigidbody2D rb;
	// Use this for initialization
	void Start () {
		rb = GetComponent<Rigidbody2D> ();
	}
	
	// Update is called once per frame
	void Update () {

	}

	void OnCollisionEnter2D(Collision2D col){
		if (col.gameObject.CompareTag ("boot")) {
			if (shoot.shooting) {
				rb.AddForce (new Vector2 (4, 1.2f));
			}
		}
	}

	/// <summary>
	/// Both velocities are cleared first so the ball rests at (-2, 0) instead of keeping its
	/// momentum.
	/// </summary>
	void resetPos() {
		rb.velocity = Vector2.zero;
		rb.angularVelocity = 0;
		transform.position = new Vector2 (-2, 0);
	}
}
