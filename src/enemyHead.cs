/*
 * Shows the opponent's face, taken from GetTeam for the stored "opponent" team number.
 */
using UnityEngine;

public class enemyHead : MonoBehaviour
{

	GameObject globals;
	GetTeam gt;
	// Use this for initialization
	void Start ()
	{
		globals = GameObject.Find ("GLOBAL");
		gt = globals.GetComponent<GetTeam> ();
		GetComponent<SpriteRenderer> ().sprite = gt.getFace (PlayerPrefs.GetInt ("opponent").ToString ());
	}

}
