/*
 * Starts the next game of the saved cup while stat is 1: comStat 2 to 4 plays the group team
 * "team<comStat>", 5 to 8 a knockout opponent drawn from the teams outside the player's group that
 * "oppos" doesn't hold yet. At comStat 9 the cup is won: the ceremony is made and the cup ends.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class continueBtn : MonoBehaviour {

	public static int stat;
	public GameObject gameScene;
	public GameObject ceremony;
	public GameObject bg;

	void OnMouseDown () {
		if (stat != 1)
			return;
		stat = 0;
		int comStat = PlayerPrefs.GetInt ("comStat");
		GLOBAL.actualStat = -1;
		if (comStat >= 9) {
			PlayerPrefs.SetInt ("comStat", 0);
			StartCoroutine (startGame (ceremony));
			return;
		}
		if (comStat <= 4) {
			PlayerPrefs.SetInt ("opponent", PlayerPrefs.GetInt ("team" + comStat));
		} else {
			List<string> taken = new List<string> (PlayerPrefs.GetString ("oppos").Split ('|'));
			List<int> free = new List<int> ();
			for (int team = 1; team <= 32; team++) {
				bool inGroup = false;
				for (int i = 1; i <= 4; i++)
					inGroup |= PlayerPrefs.GetInt ("team" + i) == team;
				if (!inGroup && !taken.Contains (team.ToString ()))
					free.Add (team);
			}
			PlayerPrefs.SetInt ("opponent", free [Random.Range (0, free.Count)]);
		}
		PlayerPrefs.SetString ("mode", "com");
		comTable.show = false;
		Round.show = false;
		StartCoroutine (startGame (gameScene));
	}

	IEnumerator startGame (GameObject scene) {
		yield return new WaitForSeconds (1.5f);
		Instantiate (scene);
		bg.SetActive (false);
	}
}
