/*
 * Shows the bills count saved in PlayerPrefs, read at Start and again on each updateTxt, and runs
 * one particle effect for an amount.
 */
using UnityEngine;
using UnityEngine.UI;

public class UIscript : MonoBehaviour {

	public Text billsTxt;
	public particlesObject[] particles;

	// Use this for initialization
	void Start () {
		updateTxt ();
	}

	public void updateTxt () {
		billsTxt.text = PlayerPrefs.GetInt ("bills").ToString ();
	}

	public void animateBills (int n, int i) {
		particles [i].gameObject.SetActive (true);
		particles [i].animate (n);
	}
}
