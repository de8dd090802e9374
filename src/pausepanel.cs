using UnityEngine;

public class pausepanel : MonoBehaviour {
	
	public static bool show;
	private Animator anim;
	
	// Use this for initialization
	void Start () {
		anim = GetComponent<Animator> ();
		// Start resets the flag so the pause panel starts hidden.
		show = false;
	}
	
	// Update is called once per frame
	void Update () {
		anim.SetBool ("show", show);
	}
}
