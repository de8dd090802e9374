using UnityEngine;

public class likeBtn : MonoBehaviour {
	
	void OnMouseDown() {
		iconsMenu.show = false;
		Overlay.show = true;
		likePanel.show = true;
		// actualStat is set to -1, outside the values the other menus count up from.
		GLOBAL.actualStat = -1;
	}
}
