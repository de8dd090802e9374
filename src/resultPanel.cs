/*
 * Shows the end-of-match result panel and, in "com" mode, updates a league table kept in
 * PlayerPrefs. showScore first destroys the match scene instance. In com mode a result that is not
 * a win opens the rematch panel and returns early, unless skipRematch set skipped. Otherwise
 * showScore awards points for the played match and a random result between the other two table
 * teams. It then fills sprites and score texts and sets the static show flag, which Update copies
 * into the Animator each frame. An interstitial ad is requested unless comStat is 8.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using FyberPlugin;

public class resultPanel : MonoBehaviour {
	
	/// <summary>
	/// Static, so every instance shares it; Update pushes it to the Animator "show" bool each
	/// frame.
	/// </summary>
	public static bool show;
	private Animator anim;
	public GameObject team, opponent, teamScore, opponentScore, globals, bg, soundTrack;
	public RematchPanel rematchPanel;
    

    /// <summary>
    /// This is true only for the single showScore call made by skipRematch.
    /// </summary>
    private bool skipped;

    private FyberPlugin.Ad interstitialAd;

    private FyberPlugin.Settings settings;
    bool showAds = true;

    // Use this for initialization
    void Awake () {
		anim = GetComponent<Animator> ();

    }
	
	// Update is called once per frame
	void Update () {
		anim.SetBool ("show", show);
	}
	
	public void showScore() {
        // This is reset on each call because an earlier comStat 8 call may have cleared it.
        showAds = true;
		GameObject.Destroy (
			GameObject.Find (
				"gameScene(Clone)"
			)
		);

		GetTeam gt = (GetTeam) globals.GetComponent (typeof(GetTeam));
		
		if (PlayerPrefs.GetString ("mode").Equals ("com")) {
			//check rematch panel
			Debug.Log ("Global score: "+GLOBAL.teamScore + " - " + GLOBAL.opponentScore);
			// Ties count as not winning, so 1-1 opens the rematch panel. The early return leaves
			// show, the ad request and skipped untouched.
			if (GLOBAL.teamScore <= GLOBAL.opponentScore && !skipped) {
				rematchPanel.gameObject.SetActive (true);
				rematchPanel.showPanel ();
				return;
			} else {
				//show advance
				transform.Find ("advance").gameObject.SetActive (true);
				transform.Find ("separator").gameObject.SetActive (true);

				team.GetComponent<SpriteRenderer>().sprite = gt.getName (PlayerPrefs.GetInt ("team1").ToString ());

                //get com table opponents for score calculation
                if (PlayerPrefs.GetInt ("comStat") == 2) {
					// With comStat 2 the opponent list restarts; otherwise it is appended, for
					// example "5" then "5|7".
					PlayerPrefs.SetString("oppos", PlayerPrefs.GetInt("opponent").ToString());
				} else {
					PlayerPrefs.SetString("oppos", PlayerPrefs.GetString("oppos")+"|"+PlayerPrefs.GetInt("opponent").ToString());
				}


				// A win gives team1 3 points and a tie gives team1 and team{comStat} 1 each. A
				// loss gives team{comStat} 3. For example, with comStat 3 and a 2-2 draw,
				// team1score and team3score each gain 1.
				if (PlayerPrefs.GetInt ("comStat") <= 4) {
					if (GLOBAL.teamScore > GLOBAL.opponentScore) {
						PlayerPrefs.SetInt ("team1score", PlayerPrefs.GetInt ("team1score") + 3);
					} else
					if (GLOBAL.teamScore == GLOBAL.opponentScore) {
						PlayerPrefs.SetInt ("team1score", PlayerPrefs.GetInt ("team1score") + 1);
						PlayerPrefs.SetInt ("team" + PlayerPrefs.GetInt ("comStat") + "score", PlayerPrefs.GetInt ("team" + PlayerPrefs.GetInt ("comStat") + "score") + 1);

					} else
						PlayerPrefs.SetInt ("team" + PlayerPrefs.GetInt ("comStat") + "score", PlayerPrefs.GetInt ("team" + PlayerPrefs.GetInt ("comStat") + "score") + 3);

					// Removing the current opponent leaves the other two table teams; comStat 3
					// gives [2, 4].
					List<int> opps = new List<int>(new int[]{2,3,4});
					opps.Remove(PlayerPrefs.GetInt("comStat"));

					// The int overload excludes 3, so the outcome is 0, 1 or 2. A 0 gives both
					// remaining teams 1 point, a 1 gives opps[0] 3 and a 2 gives opps[1] 3.
					int outcome = Random.Range (0, 3);
					//0 tie
					if (outcome==0) {
						PlayerPrefs.SetInt ("team" + opps [0] + "score", PlayerPrefs.GetInt ("team" + opps[0] + "score") + 1);
						PlayerPrefs.SetInt ("team" + opps [1] + "score", PlayerPrefs.GetInt ("team" + opps[1] + "score") + 1);
					}
					//win - opps 100% lost
					if (outcome==1) PlayerPrefs.SetInt ("team" + opps [0] + "score", PlayerPrefs.GetInt ("team" + opps[0] + "score") + 3);
					//lose - opps 50% won either
					if (outcome==2) PlayerPrefs.SetInt ("team" + opps [1] + "score", PlayerPrefs.GetInt ("team" + opps[1] + "score") + 3);
				}

                if (PlayerPrefs.GetInt("comStat") == 8) showAds = false;


            }
		} else {
			// Outside com mode the player's team is read from the "team" key instead of "team1",
			// and the advance elements are hidden.
			team.GetComponent<SpriteRenderer>().sprite = gt.getName (PlayerPrefs.GetInt ("team").ToString ());
			transform.Find ("advance").gameObject.SetActive (false);
			transform.Find ("separator").gameObject.SetActive (false);
		}

		opponent.GetComponent<SpriteRenderer>().sprite = gt.getName (PlayerPrefs.GetInt ("opponent").ToString ());
		teamScore.GetComponent<Text> ().text = GLOBAL.teamScore.ToString ();
		opponentScore.GetComponent<Text> ().text = GLOBAL.opponentScore.ToString ();
		
		show = true;
		bg.SetActive (true);
		soundTrack.SetActive (true);
        

        //launch ads
        if (showAds) { FreeCredits.actualAdType = "int"; FyberPlugin.InterstitialRequester.Create().Request(); }

        // Resetting this means the next non-win again opens the rematch panel.
        skipped = false;
	}


    /// <summary>
    /// This re-runs showScore with skipped set, so a loss or tie skips the rematch panel and goes
    /// on to the table update and result display.
    /// </summary>
    public void skipRematch()
    {
        skipped = true;
        showScore();
    }

}
