/*
 * Drives the computer opponent. Start sets its speed and jump force from the stored class plus a
 * bonus for cups won. Update then steers it toward the ball and jumps when the ball is close. When
 * the goal script sets the static goal flag, Update instead sends the opponent to its kickoff
 * spot, plays a sound and clears the flag two seconds later. Landing on a "g" collider lets it
 * jump again.
 */
using UnityEngine;
using System.Collections;

public class enemy : MonoBehaviour
{

	private float speed;
	private float direction;
	private float jumpHeight;
	private bool jumped;
	private bool resetting;
	public static int score;
	public static bool goal;
	Rigidbody2D rb;
	AudioSource sound;

	private float xdif;


	// Use this for initialization
	void Start ()
	{
    int cups = PlayerPrefs.GetInt ("cups");
    float extra = 0;

    // The bonus grows with cups won. For example, 30 cups gives 0.4, so class 1 gets speed 3.9 and
    // jump force 290.
    if (cups < 5)
      extra = 0;
    else if (cups < 20)
      extra = 0.2f;
    else if (cups < 50)
      extra = 0.4f;
    else if (cups < 100)
      extra = 0.6f;
    else if (cups < 200)
      extra = 0.8f;
    else
      extra = 1f;

    // A class outside 1–4 leaves speed and jumpHeight at zero.
    int enemyClass = PlayerPrefs.GetInt ("enemyClass");

		if (1 == enemyClass) {
			speed = 3.5f + extra;
			jumpHeight = 250f + extra * 100;
		} else if (2 == enemyClass) {
			speed = 3f + extra;
			jumpHeight = 200f + extra * 100;
		} else if (3 == enemyClass) {
			speed = 2.5f + extra;
			jumpHeight = 150f + extra * 100;
		} else if (4 == enemyClass) {
			speed = 2f + extra;
			jumpHeight = 100f + extra * 100;	
		}
		
		score = 0;

		Physics2D.IgnoreLayerCollision (10, 11);
		rb = GetComponent<Rigidbody2D> ();
		sound = GetComponent<AudioSource> ();
	}
	
	// Update is called once per frame
	void Update ()
	{
		if (goal){
		if (!resetting) StartCoroutine (resetPos ());
		}
		else {
		xdif = ball.ballPos.x - transform.position.x;
		// Adding 0.4 makes it settle 0.4 units right of the ball, and the 0.1 dead zone stops it
		// from twitching there.
		direction = Mathf.Sign (xdif + 0.4f	);

		if (direction * (xdif + 0.4f) > 0.1f) {
			rb.velocity = new Vector2 (speed * direction, rb.velocity.y);
		} else {
			rb.velocity = new Vector2 (0, rb.velocity.y);
		}


		if (!jumped) {
			if (ball.ballPos.y < transform.position.y && xdif > 0 && xdif < 1) {
				rb.AddForce (new Vector2 (0, jumpHeight));
				jumped = true;
			}
		}

		if (!jumped) {
			if (ball.ballPos.y > transform.position.y && xdif > -1 && xdif < 0) {
				rb.AddForce (new Vector2 (0, jumpHeight));
				jumped = true;
			}
		}
		}
	}


	void OnCollisionEnter2D (Collision2D collision)
	{
		if (collision.gameObject.CompareTag ("g")) {
			jumped = false;
		}
	}
	

	IEnumerator resetPos ()
	{
		resetting = true;
		rb.MovePosition (new Vector2 (4f, -1.9f));
		sound.Play ();
		yield return new WaitForSeconds (2);
		goal = false;
		resetting = false;
	}
}
