using UnityEngine;

public class loadgameBtn : MonoBehaviour {
	
	private SpriteRenderer sr;
	public static bool active;

	public GameObject table;
	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}
	
	void OnMouseDown() {
		// Does nothing until another script sets the static flag.
		if (active) {
			GLOBAL.actualStat = 7;
			competitionBtn.show = false;
			iconsMenu.show = false;
			playBtn.show = false;
			comPanel.show = false;
			Overlay.show = false;

			// comStat below 5 means the group table. From 5 upward it maps to a knockout round,
			// e.g. comStat 7 gives round 2.
			if (PlayerPrefs.GetInt("comStat") < 5)
			{
				table.GetComponent<comTable>().refrech();
				comTable.show = true;
				continueBtn.stat = 1;
			} else 
			{
				Round.actualRound = PlayerPrefs.GetInt("comStat")-5;
				Round.show = true;
				continueBtn.stat = 1;
			}
				
		}
	}
}
