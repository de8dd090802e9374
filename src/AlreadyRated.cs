/*
 * Clicking this object records in saved preferences that the game was rated and hides its parent
 * panel.
 */
using UnityEngine;

public class AlreadyRated : MonoBehaviour {

	void OnMouseDown () {
		PlayerPrefs.SetInt ("rated", 1);
		transform.parent.gameObject.SetActive(false); //deactivate panel window
	}
}
