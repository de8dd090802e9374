/*
 * Moves the player in response to calls from the touch handler in goal. Arrows set horizontal
 * velocity. The up button jumps when grounded, or triggers a header in the air once the button has
 * been released. falling turns true when the body rises above y -1.5 or the jump button is
 * released, and false while touching a "g" collider. canHead is set on release and cleared by
 * every press. A static goal flag returns the player to kickoff.
 */
using UnityEngine;
using System.Collections;

public class playerControl : MonoBehaviour
{

	public static int score;
	public static bool goal;

	float jumpForce;
	float speed;
	public head playerHead;
	bool falling;
	bool canHead;
	bool resetting;

	Rigidbody2D rb;
	public GameObject btn;
	private SpriteRenderer sr;
	public Sprite jumpSprite;
	public Sprite headerSprite;

	// Use this for initialization
	void Start ()
	{
		rb = GetComponent<Rigidbody2D> ();

		sr = btn.GetComponent<SpriteRenderer> ();

		// A class outside 1–4 leaves speed and jumpForce at zero.
		int playerClass = PlayerPrefs.GetInt ("playerClass");

		if (1 == playerClass) {
			jumpForce = 4.3f;
			speed = 4.3f;
		} else if (2 == playerClass) {
			jumpForce = 4.0f;
			speed = 4f;
		} else if (3 == playerClass) {
			jumpForce = 3.7f;
			speed = 3.7f;
		} else if (4 == playerClass) {
			jumpForce = 3.5f;
			speed = 3.5f;	
		}
		falling = false;
		canHead = false;
		score = 0;

		Physics2D.IgnoreLayerCollision (8, 9);
	}
	
	// Update is called once per frame
	void Update ()
	{
		if (goal && !resetting) {
			StartCoroutine (resetPos ());
		}
		if (transform.localPosition.y > -1.5f && !falling) {
			falling = true;
		}
	}

	void OnCollisionStay2D (Collision2D collision)
	{
		if (collision.gameObject.CompareTag ("g")) {
			falling = false;
		}
	}

	void OnCollisionEnter2D (Collision2D collision)
	{
		if (collision.gameObject.CompareTag ("g")) {
			sr.sprite = jumpSprite;
		}
	}

	public void onLeftArrow ()
	{
		rb.velocity = new Vector2 (-speed, rb.velocity.y);
	}

	public void onRightArrow ()
	{
		rb.velocity = new Vector2 (speed, rb.velocity.y);
	}

	public void onUpArrow ()
	{
		print ("canHead: " + canHead);
		if (!falling) {
			rb.velocity = new Vector2 (rb.velocity.x, jumpForce);
		} else if (canHead) {
			playerHead.hit ();
		}
		canHead = false;
	}

	public void onJumpBtnUp ()
	{
		falling = true;
		canHead = true;
		sr.sprite = headerSprite;
	}

	public void onMoveBtnUp ()
	{
		rb.velocity = new Vector2 (0, rb.velocity.y);
	}


	IEnumerator resetPos ()
	{
		resetting = true;
		rb.MovePosition (new Vector2 (-4f, -2f));
		yield return new WaitForSeconds (2);
		goal = false;
		resetting = false;
	}
}
