/*
 * Drives the ball. At start it sorts the stored opponent and player team IDs into classes 1 to 4
 * with lookup arrays, saves both classes to PlayerPrefs and picks a kick force for each. Every
 * frame it publishes its position in the static ballPos. Once the static goal flag is true, it
 * runs one reset coroutine that stops the ball, places it for kickoff, waits two seconds and then
 * clears goal and time.wait.
 */
using UnityEngine;
using System.Collections;

public class ball : MonoBehaviour {

	public static Vector2 ballPos;
	public static bool goal,mine;
	/// <summary>
	/// Stops Update from starting a second reset while one is still waiting.
	/// </summary>
	private bool resetting;

	private float enemyShootPower, playerShootPower;

	private int[] class1,class2,class3,class4;

	private Rigidbody2D rb;

	private float kickoffOffset;

	void Start () {
		//initialize the team 
	 class1 = new int[]{ 9,16,25 };
	 class2 = new int[]{ 1,2 ,10 ,15,17,26};
	 class3 = new int[]{ 3,8, 7, 11, 14,18,19, 23 ,24,27,29 ,30,31,32};
	 class4 = new int[]{4,6,5,12,13,20,22,21,28};
		kickoffOffset = 0f;
		mine = true;
		rb = GetComponent<Rigidbody2D>();
		// IDs found in no array stay class 3; for example eID 9 gives class 1 and eID 50 gives
		// class 3.
		int enemyClass = 3;
		int eID = PlayerPrefs.GetInt ("opponent");
		if(existsIn(class1,eID))
			enemyClass = 1;
		else if(existsIn(class2,eID))
			enemyClass = 2;
		else if(existsIn(class4,eID))
			enemyClass = 4;
		PlayerPrefs.SetInt ("enemyClass", enemyClass);

		int playerClass = 3;
		int pID;
		// In "com" mode the player's team comes from "team1", otherwise from "team".
		if (PlayerPrefs.GetString ("mode").Equals ("com")) {
			pID = PlayerPrefs.GetInt ("team1");
		} else {
			pID = PlayerPrefs.GetInt ("team");
		}

		if(existsIn(class1,pID))
			playerClass = 1;
		else if(existsIn(class2,pID))
			playerClass = 2;
		else if(existsIn(class4,pID))
			playerClass = 4;
		PlayerPrefs.SetInt ("playerClass", playerClass);
		if (enemyClass == 1) {
			// Enemy forces are negative, so enemy kicks push along minus Vector2.one, opposite to
			// the player's kicks.
			enemyShootPower = -2.2f;
		} else if(enemyClass == 2) {
			enemyShootPower = -2f;
		} else if(enemyClass == 3) {
			enemyShootPower = -1.6f;
		} else if(enemyClass == 4) {
			enemyShootPower = -1.2f;
		}
		if (playerClass == 1) {
			playerShootPower = 2.2f;

		} else if(playerClass == 2) {
			playerShootPower = 2f;

		} else if(playerClass == 3) {
			playerShootPower = 1.6f;

		} else if(playerClass == 4) {
			playerShootPower = 1.2f;

		}
	}

	// Update is called once per frame
	void Update () {
		
		ballPos = transform.position;
		if (goal && !resetting) {
			StartCoroutine (resetPos ());
		}
	}

	void OnCollisionEnter2D(Collision2D col)
	{
		if (col.gameObject.CompareTag ("boot") && shoot.shooting) {
			// Scaling Vector2.one gives equal x and y parts, so a class 1 player kick adds (2.2,
			// 2.2).
			rb.AddForce (Vector2.one * playerShootPower);
		}
		if (col.gameObject.CompareTag ("bootEnemy") && enemyFoot.shootIt) {
			rb.AddForce (Vector2.one * enemyShootPower);
		}
	}


	IEnumerator resetPos()
	{
		resetting = true;
		rb.velocity = Vector2.zero;
		rb.angularVelocity = 0;
		// Kickoff x is -2 when mine is true and 2 when false, plus the kickoffOffset chosen at the
		// previous reset.
		transform.position = mine ? new Vector3 (-2f + kickoffOffset, 0, -1.1f) : new Vector3 (2f + kickoffOffset, 0, -1.1f);
		yield return new WaitForSeconds (2.0f);
		goal = false;
		time.wait = false;
		// The int Range excludes 8, so kickoffOffset steps by 0.1 from -0.7 to 0.7.
		kickoffOffset = (float)UnityEngine.Random.Range (-7, 8) / 10;
		resetting = false;
	}

	/// <summary>
	/// Returns true at the first match and false for an empty array.
	/// </summary>
	bool existsIn(int[] a,int v)
	{
		for(int i=0;i<a.Length;i++)
		{
			if(v==a[i])
				return true;
		}
		return false;
	}
}
