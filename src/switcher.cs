/*
 * Sound toggle. Start picks the off or on sprite from the stored "mute" value. Each click flips
 * that value, the sprite and AudioListener.volume between 0 and 1. A missing key reads as 0, so
 * sound starts on.
 */
using UnityEngine;

public class switcher : MonoBehaviour
{

	public Sprite off;
	public Sprite on;
	private string soundStat;

	// Use this for initialization
	void Start ()
	{
		if (PlayerPrefs.GetInt ("mute") == 1) {
			GetComponent<SpriteRenderer> ().sprite = off;
		} else { 
			GetComponent<SpriteRenderer> ().sprite = on;
		}
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}

	void OnMouseDown ()
	{
		if (PlayerPrefs.GetInt ("mute") == 1) {
			GetComponent<SpriteRenderer> ().sprite = on;
			PlayerPrefs.SetInt ("mute", 0);
			AudioListener.volume = 1;
		} else {
			GetComponent<SpriteRenderer> ().sprite = off;
			PlayerPrefs.SetInt ("mute", 1);
			AudioListener.volume = 0;
		}

	}
}
