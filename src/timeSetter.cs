/*
 * A match-length button that stores its min in "chosentime" when clicked. It is drawn white while
 * that value is chosen and black otherwise. Start defaults the choice to 1.
 */
using UnityEngine;

public class timeSetter : MonoBehaviour
{

	public int min;
	SpriteRenderer sr;

	// Use this for initialization
	void Start ()
	{
		sr = GetComponent<SpriteRenderer> ();
		sr.color = Color.black;
		if (!PlayerPrefs.HasKey ("chosentime"))
			PlayerPrefs.SetInt ("chosentime", 1);
	}
	
	// Update is called once per frame
	void Update ()
	{
		if (PlayerPrefs.GetInt ("chosentime") == min) {
			sr.color = Color.white;
		} else {
			sr.color = Color.black;
		}

	}

	void OnMouseDown ()
	{
		PlayerPrefs.SetInt ("chosentime", min);
	}
}
