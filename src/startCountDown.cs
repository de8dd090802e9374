/*
 * Freezes game time while shown, then hides itself and resumes time when clicked.
 */
using UnityEngine;

public class startCountDown : MonoBehaviour
{

	// Use this for initialization
	void Start ()
	{
		gameObject.SetActive (true);
		Time.timeScale = 0;
	}
	
	// Update is called once per frame
	void Update ()
	{
		
	}

	void OnMouseDown ()
	{
		gameObject.SetActive (false);
		Time.timeScale = 1;
	}
}
