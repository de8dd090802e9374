/*
 * Handles taps on a team tile. Start takes the team number from the parent's name and unlocks the
 * tile if "myTeams" lists it. A tap on a locked tile opens the confirm-purchase or need-credits
 * panel, depending on "bills"; the confirm panel then calls unlockTeam. On an unlocked tile,
 * GLOBAL.actualStat decides the result: 4 picks the friendly opponent and starts the match, 6
 * builds a four-team cup group, and any other value stores the player's team and moves on to
 * picking an opponent.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.EventSystems;

public class teamSelect : MonoBehaviour
{
	public GameObject globals;
	public GameObject table;
	public GameObject bg;
	public GameObject gameScene;

	bool locked = true;
	SpriteRenderer sr;
	public Sprite fadeSprite;
	public Sprite lockSprite;
	public int cost;

	public ConfirmBuyPanel confirmPanel;
	public NeedCreditsPanel needCreditsPanel;

	int teamNum;
	// Use this for initialization
	void Start ()
	{
		sr = GetComponent<SpriteRenderer> ();
		sr.sprite = lockSprite;
		// The second space-separated word of the parent's name must parse as an integer, so "Team
		// 12" gives 12; otherwise Split or int.Parse throws.
		string displayName = transform.parent.name.Split (' ') [1];
		teamNum = int.Parse (displayName);
		string[] nums = PlayerPrefs.GetString ("myTeams").Split (',');
		// Index 0 is skipped because unlockTeam puts a comma before every number it appends.
		for (int j = 1; j < nums.Length; j++) {
			if (nums [j].Equals (displayName)) {
				locked = false;
				sr.sprite = fadeSprite;
				break;
			}
		}
	}

	public void unlockTeam ()
	{
		locked = false;
		sr.sprite = fadeSprite;
		// Buying the same team again appends a duplicate entry, and Start only needs one match.
		PlayerPrefs.SetString ("myTeams", PlayerPrefs.GetString ("myTeams") + "," + teamNum);
	}

	void OnMouseDown ()
	{ 
		// Ignores taps that land on a UI element over the tile.
		if (!EventSystem.current.IsPointerOverGameObject ()) {	
			if (locked) {
				if (PlayerPrefs.GetInt ("bills") < cost) {
					needCreditsPanel.gameObject.SetActive (true);
					needCreditsPanel.showPanel ();    
				} else {
					confirmPanel.gameObject.SetActive (true);
					confirmPanel.showPanel (this, cost);
				}
			} else {
				if (GLOBAL.actualStat == 4) {
					PlayerPrefs.SetInt ("opponent", teamNum);
					GLOBAL.actualStat = 10;
					groups.show = false;
					Overlay.show = false;
					pickOpponent.show = false;
					PlayerPrefs.SetString ("mode", "exh");
					groupAClick.show = false;
					groupBClick.show = false;
					groupCClick.show = false;
					groupDClick.show = false;
					groupEClick.show = false;
					groupFClick.show = false;
					groupGClick.show = false;
					groupHClick.show = false;
					StartCoroutine ("startExh");
				} else if (GLOBAL.actualStat == 6) {
					PlayerPrefs.SetInt ("team1", teamNum);
					PlayerPrefs.SetInt ("comStat", 2);
					GLOBAL.actualStat = 7;
					PlayerPrefs.SetInt ("team1score", 0);
					PlayerPrefs.SetInt ("team2score", 0);
					PlayerPrefs.SetInt ("team3score", 0);
					PlayerPrefs.SetInt ("team4score", 0);
					
					
					// Eight fixed four-team groups; the group holding the chosen team becomes the
					// cup group.
					List<int> arr1 = new List<int> { 1, 2, 3, 4 };
					List<int> arr2 = new List<int> { 5, 6, 7, 8 };
					List<int> arr3 = new List<int> { 9, 10, 11, 12 };
					List<int> arr4 = new List<int> { 13, 14, 15, 16 };
					List<int> arr5 = new List<int> { 29, 30, 31, 32 };
					List<int> arr6 = new List<int> { 25, 26, 27, 28 };
					List<int> arr7 = new List<int> { 21, 22, 23, 24 };
					List<int> arr8 = new List<int> { 17, 18, 19, 20 };
					
					List<int> arr = new List<int> ();
					
					if (arr1.Contains (teamNum)) {
						arr = arr1;
					}
					if (arr2.Contains (teamNum)) {
						arr = arr2;
					}
					if (arr3.Contains (teamNum)) {
						arr = arr3;
					}
					if (arr4.Contains (teamNum)) {
						arr = arr4;
					}
					if (arr5.Contains (teamNum)) {
						arr = arr5;
					}
					if (arr6.Contains (teamNum)) {
						arr = arr6;
					}
					if (arr7.Contains (teamNum)) {
						arr = arr7;
					}
					if (arr8.Contains (teamNum)) {
						arr = arr8;
					}
					
					// For example, team 30 selects the group 29–32, and removing it leaves 29, 31
					// and 32 as team2 to team4. If the team is in no group, arr stays empty and
					// arr[0] throws.
					arr.Remove (teamNum);
					
					PlayerPrefs.SetInt ("team2", arr [0]);
					PlayerPrefs.SetInt ("team3", arr [1]);
					PlayerPrefs.SetInt ("team4", arr [2]);
					
					// The cup table is refreshed before comTable.show displays it.
					table.GetComponent<comTable> ().refrech ();
					comTable.pass = false;
					groups.show = false;
					Overlay.show = false;
					pickTeam.show = false;
					comTable.show = true;
					continueBtn.stat = 1;
					groupAClick.show = false;
					groupBClick.show = false;
					groupCClick.show = false;
					groupDClick.show = false;
					groupEClick.show = false;
					groupFClick.show = false;
					groupGClick.show = false;
					groupHClick.show = false;
				} else {
					PlayerPrefs.SetInt ("team", teamNum);
					Overlay.show = false;
					groupAClick.show = false;
					groupBClick.show = false;
					groupCClick.show = false;
					groupDClick.show = false;
					groupEClick.show = false;
					groupFClick.show = false;
					groupGClick.show = false;
					groupHClick.show = false;
					pickTeam.show = false;
			
					pickOpponent.show = true;
					GLOBAL.actualStat = 3;
				}
			}
		}
	}

	IEnumerator startExh ()
	{
		// Setting actualStat to -1 first means further taps hit none of the branches above during
		// the 1.5-second wait. After the wait, the match scene is created and the menu background
		// hidden.
		GLOBAL.actualStat = -1;
		PlayerPrefs.SetString ("mode", "exh");
		yield return new WaitForSeconds (1.5f);
		
		Instantiate (gameScene);
			
		bg.SetActive (false);		
	}
}
