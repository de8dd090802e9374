/*
 * Runs the match clock. Start resets the saved and GLOBAL scores, places the clock by "ratio", and
 * sets the length from "chosentime": 1 is 0:40, 2 is 1:00, 3 is 1:30 and 4 is 2:00. It also hides
 * all objects tagged "x" and ticks countDown once a second, skipping ticks while wait is true. At
 * zero, gameEnd adds time through plus20 for a drawn cup match with comStat of at least 5.
 * Otherwise it saves the scores, shows the hidden objects again and opens the result panel 2.3
 * seconds later.
 */
using UnityEngine;
using System.Collections;

public class time : MonoBehaviour
{
	public static float sec = 0;
	float min;

	public static bool timeUp;

	string seconds;

	GameObject resPanel;

	public SpriteRenderer scorePanelRendrer;

	public GameObject p20;


	private GameObject[] disabledGO;

	public static bool wait;

	// Use this for initialization
	void Start ()
	{	
		PlayerPrefs.SetInt ("playerScore", 0);
		PlayerPrefs.SetInt ("enemyScore", 0);

		GLOBAL.teamScore = 0;
		GLOBAL.opponentScore = 0;

		timeUp = false;
		int ratio = PlayerPrefs.GetInt ("ratio");
		if (ratio == 1)
			transform.localPosition = new Vector3 (1.76f, 1.035f, 0f);
		if (ratio == 2)
			transform.localPosition = new Vector3 (1.76f, 1.07f, 0f);
		if (ratio == 3)
			transform.localPosition = new Vector3 (1.76f, 1.13f, 0f);

		resPanel = GameObject.Find ("resultPanel");

		int chosenTime = PlayerPrefs.GetInt ("chosentime");
		if (chosenTime == 1) {
			min = 0;
			sec = 40;
		} else if (chosenTime == 2) {
			min = 1;
			sec = 0;
		} else if (chosenTime == 3) {
			min = 1;
			sec = 30;
		} else if (chosenTime == 4) {
			min = 2;
			sec = 0;
		}

		if (sec < 10) 
			seconds = "0" + sec;
		else
			seconds = sec.ToString ();

		GetComponent<GUIText> ().text = min + ":" + seconds;

		disabledGO = GameObject.FindGameObjectsWithTag ("x");

		foreach (GameObject g in disabledGO) {
			g.SetActive (false);
		}

		// Invoke timing follows Time.timeScale, so the clock stays still while the start overlay
		// holds timeScale at 0.
		InvokeRepeating ("countDown", 1f, 1f);
	}
	
	// Update is called once per frame
	void Update ()
	{

	}




	void countDown ()
	{
		if (!wait) {
			sec--;
			// Borrows a minute, so 1:00 ticks to 0:59.
			if (sec == -1) {
				sec = 59;
				min--;
			}
		}
		if (sec < 10)
			seconds = "0" + sec;
		else
			seconds = string.Empty + sec;
		if (min >= 0 && sec >= 0) {
			GetComponent<GUIText> ().text = min + ":" + seconds;
		}

		if (min <= 0 && sec <= 0) {
			gameEnd ();
		}
	}

	void gameEnd ()
	{
		if (GLOBAL.teamScore == GLOBAL.opponentScore && PlayerPrefs.GetString ("mode").Equals ("com") && PlayerPrefs.GetInt ("comStat")>=5) {
			p20.GetComponent<plus20> ().add20 ();
		} else {
			timeUp = true;
			scorePanelRendrer.color = Color.red;
			GetComponent<AudioSource> ().Play ();

			PlayerPrefs.SetInt ("playerScore", playerControl.score);
			PlayerPrefs.SetInt ("enemyScore", enemy.score);
			activateGO ();

			StartCoroutine (delayResult ());
		}
	}

	public void activateGO ()
	{
		foreach (GameObject g in disabledGO) {
			g.SetActive (true);
		}
	}

	IEnumerator delayResult ()
	{
		yield return new WaitForSeconds (2.3f);
		resPanel.GetComponent<resultPanel> ().showScore ();
	}
}
