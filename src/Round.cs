using UnityEngine;

public class Round : MonoBehaviour {

	public static bool show;
	// 0 to 3 are the knockout rounds, 4 the won cup.
	public static int actualRound;
	Animator anim;
	public Sprite[] rounds;

	// Use this for initialization
	void Start () {
		anim = GetComponent<Animator> ();
	}

	// Update is called once per frame
	void Update () {
		anim.SetBool ("show", show);
		GetComponent<SpriteRenderer> ().sprite = rounds [actualRound];
	}
}
