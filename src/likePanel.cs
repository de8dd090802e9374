using UnityEngine;

public class likePanel : MonoBehaviour {
	
	public static bool show;
	private Animator anim;
	
	// Use this for initialization
	void Start () {
		anim = GetComponent<Animator> ();
		// Start resets the flag so the panel begins hidden.
		show = false;
	}
	
	// Update is called once per frame
	void Update () {
		anim.SetBool ("show", show);
	}
}
