using UnityEngine;

public class pickTeam : MonoBehaviour {

	public static bool show;
	Animator anim;

	// Use this for initialization
	void Start () {
		anim = GetComponent<Animator> ();
	}

	// Update is called once per frame
	void Update () {
		// The animator tracks the static flag each frame.
		anim.SetBool ("show", show);
	}
}
