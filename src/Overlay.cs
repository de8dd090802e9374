using UnityEngine;

public class Overlay : MonoBehaviour {

	public static bool show;
	Animator anim;

	// Use this for initialization
	void Start () {
		anim = GetComponent<Animator> ();
	}

	// Update is called once per frame
	void Update () {
		anim.SetBool ("show", show);
	}
}
