using UnityEngine;

/// <summary>
/// A panel shown over the overlay, like ConfirmBuyPanel; close hides both.
/// </summary>
public class NeedCreditsPanel : MonoBehaviour {

	private Animator anim;
	public OverlayUI overlayUI;

	void Awake () {
		anim = GetComponent<Animator> ();
	}

	public void showPanel () {
		anim.Play ("confirmPanelShow");
		overlayUI.gameObject.SetActive (true);
		overlayUI.show ();
	}

	public void close () {
		overlayUI.hide ();
		anim.Play ("confirmPanelHide");
	}

	void onAnimEnd () {
		gameObject.SetActive (false);
	}
}
