using UnityEngine;

/// <summary>
/// The dark overlay behind the shop and free credits panels.
/// </summary>
public class OverlayUI : MonoBehaviour {

	private Animator anim;

	void Awake () {
		anim = GetComponent<Animator> ();
	}

	public void show () {
		anim.SetBool ("show", true);
	}

	public void hide () {
		anim.SetBool ("show", false);
	}
}
