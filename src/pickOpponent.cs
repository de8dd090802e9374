using UnityEngine;

public class pickOpponent : MonoBehaviour {

	public static bool show;
	Animator anim;

	// Use this for initialization
	void Start () {
		anim = GetComponent<Animator> ();
	}

	// Update is called once per frame
	void Update () {
		// The animator's "show" mirrors the static flag every frame.
		anim.SetBool ("show", show);
	}
}
