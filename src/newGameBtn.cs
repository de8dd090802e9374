using UnityEngine;

public class newGameBtn : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnMouseDown() {
		competitionBtn.show = false;
		iconsMenu.show = false;
		playBtn.show = false;
		
		pickTeam.show = true;
		groups.show = true;
		
		// actualStat 5 marks team selection.
		GLOBAL.actualStat = 5;
		comPanel.show = false;
		Overlay.show = false;
	}
}
