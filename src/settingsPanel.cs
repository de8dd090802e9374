/*
 * Copies the static show flag into the Animator "show" bool every frame, so other scripts can open
 * or close the panel.
 */
using UnityEngine;

public class settingsPanel : MonoBehaviour
{

	Animator anim;
	public static bool show;

	// Use this for initialization
	void Start ()
	{
		anim = GetComponent<Animator> ();
		show = false;

	}
	
	// Update is called once per frame
	void Update ()
	{
		anim.SetBool ("show", show);
	}
}
