using UnityEngine;

public class mainMenuBtn : MonoBehaviour {
	
	public GameObject table;

	void OnMouseDown() {
		// comStat advances only in "com" mode and stops at 9.
		if ((PlayerPrefs.GetString("mode")=="com") && (PlayerPrefs.GetInt("comStat")<9)) {
			PlayerPrefs.SetInt("comStat",PlayerPrefs.GetInt("comStat")+1);
			table.GetComponent<comTable>().refrech();
		}

		resultPanel.show = false;
		iconsMenu.show = true;
		competitionBtn.show = true;
		playBtn.show = true;
		GLOBAL.actualStat = 0;
	}
}
