/*
 * Confirms a team purchase. showPanel stores the team and price and shows the panel over an
 * overlay. Confirming unlocks the team, deducts the price from the saved "bills" and refreshes the
 * bill display.
 */
using UnityEngine;
using UnityEngine.UI;

public class ConfirmBuyPanel : MonoBehaviour {

	public Text costTxt;
	private Animator anim;

	public UIscript uiScript;
	public OverlayUI overlayUI;

	private teamSelect team;
	private int cost;

	void Awake(){
		anim = GetComponent<Animator> ();
	}

	public void showPanel(teamSelect t, int c){
		team = t;
		cost = c;
		costTxt.text = cost.ToString ();
		anim.Play ("confirmPanelShow");
		overlayUI.gameObject.SetActive (true);
		overlayUI.show ();
	}

	public void onConfirmClick(){
		Debug.Log ("confirm buy clicked !");
		// showPanel must have run first, because team and cost are only set there.
		team.unlockTeam ();
		PlayerPrefs.SetInt("bills", PlayerPrefs.GetInt("bills")-cost);
		uiScript.updateTxt ();
		uiScript.animateBills (-cost,0);
		overlayUI.hide ();
		anim.Play ("confirmPanelHide");
	}

	public void onCloseClick(){
		Debug.Log ("close panel clicked !");
		overlayUI.hide ();
		anim.Play ("confirmPanelHide");
	}

	void onAnimEnd(){
		gameObject.SetActive (false);
	}

}
