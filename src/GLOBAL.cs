/*
 * Handles the Escape key as a back button. actualStat records which menu is showing, and each
 * press hides that menu's objects through their static show flags and steps the state back.
 */
using UnityEngine;

public class GLOBAL : MonoBehaviour {

	public static int actualStat = 0;
	public static int teamScore;
	public static int opponentScore;

	// Use this for initialization
	void Start () {
		actualStat = 0;
	}
	
	// Update is called once per frame
	void Update () {
		if (Input.GetKeyDown(KeyCode.Escape))
		{

			// State 0 is the main menu, so Escape quits the app there.
			if(actualStat==0)
				Application.Quit();
			else if(actualStat == 1 || actualStat == 5){
				pickTeam.show = false;
				groups.show = false;
				playBtn.show = true;
				competitionBtn.show = true;
				iconsMenu.show = true;
				actualStat = 0;
			}else if(actualStat == 2 || actualStat == 6){
				groupAClick.show = false;
				groupBClick.show = false;
				groupCClick.show = false;
				groupDClick.show = false;
				groupEClick.show = false;
				groupFClick.show = false;
				groupGClick.show = false;
				groupHClick.show = false;
				Overlay.show = false;
				actualStat--;
			}else if(actualStat == 3){
				pickOpponent.show = false;
				pickTeam.show = true;
				actualStat = 1;
			}else if(actualStat == 4){
				groupAClick.show = false;
				groupBClick.show = false;
				groupCClick.show = false;
				groupDClick.show = false;
				groupEClick.show = false;
				groupFClick.show = false;
				groupGClick.show = false;
				groupHClick.show = false;
				Overlay.show = false;
				actualStat = 3;
			}else if(actualStat == 7){
				comTable.show = false;
				continueBtn.stat = 2;
				continueBtn.stat = 0;
				playBtn.show = true;
				competitionBtn.show = true;
				iconsMenu.show = true;
				actualStat = 0;
			}
		}
	}
}
