/*
 * A click opens the report panel over the overlay and hides the icons menu.
 */
using UnityEngine;

public class showReport : MonoBehaviour
{

	void OnMouseDown ()
	{
		iconsMenu.show = false;
		Overlay.show = true;
		reportPanel.show = true;
		GLOBAL.actualStat = -1;
	}
}
