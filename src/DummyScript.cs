/*
 * Runs a series of practice dummies with one body. A hard enough ball hit knocks the dummy down.
 * After a second it stands up again with the next opponent's face from the saved "oppos" list, and
 * after the seventh knockdown the controls are hidden and the trophy flag is set.
 */
using UnityEngine;
using System.Collections;

public class DummyScript : MonoBehaviour {

	string[] oppos;
	public SpriteRenderer head;
	public GameObject player;
	Vector2 pos;
	public GameObject btns;
	public GameObject hitThem;

	public int n;

	GameObject globals;
	GetTeam teams;
	Collider2D cl;
	Rigidbody2D rb;
	AudioSource sound;

	// Use this for initialization
	void Start () {
		cl = GetComponent<Collider2D> ();
		rb = GetComponent<Rigidbody2D> ();
		sound = GetComponent<AudioSource> ();
		n = 0;
		globals = GameObject.Find ("GLOBAL");
		teams = (GetTeam)globals.GetComponent (typeof(GetTeam));
		// The list is split on '|' and read at indexes 0 to 6, so it must hold at least seven
		// names.
		oppos = PlayerPrefs.GetString ("oppos").Split ('|');
		head.sprite = teams.getFace (oppos [n]);

		pos = transform.position;
	}
	
	void OnCollisionEnter2D(Collision2D col){
		if (col.gameObject.CompareTag ("ball")) {
			// Only hits with a relative speed above 8 count, so slow rolls leave the dummy
			// standing.
			if (col.relativeVelocity.magnitude > 8)
			{
				// Making the collider a trigger lets the dummy fall through and stops further
				// collision events, so one knockdown starts only one reset.
				cl.isTrigger = true;
				sound.Play();
				StartCoroutine ("resetDummy");
			}
		}
	}

	IEnumerator resetDummy(){
		yield return new WaitForSeconds(1);
		// n is the index of the current dummy, so 6 means the seventh has just fallen.
		if (n == 6) {
			btns.SetActive (false);
			hitThem.SetActive (false);
			showTrophy ();
		} else {
			head.sprite = teams.getFace(oppos[++n]);
			rb.velocity = Vector2.zero;
			rb.angularVelocity = 0;
			transform.rotation = Quaternion.identity;
			transform.position = pos;
			cl.isTrigger = false;
		}
	}

	void showTrophy(){
		dummyPlayer.kickedAll = true;
	}
}
