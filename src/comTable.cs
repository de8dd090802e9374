using UnityEngine;
using UnityEngine.UI;
using System.Linq;

public class comTable : MonoBehaviour {

	public static bool show;
	public static bool pass;
	Animator anim;
	public SpriteRenderer[] names;
	public Text[] points;

	// Use this for initialization
	void Start () {
		anim = GetComponent<Animator> ();
	}

	// Update is called once per frame
	void Update () {
		anim.SetBool ("show", show);
	}

	public void refrech () {
		GetTeam gt = GameObject.Find ("GLOBAL").GetComponent<GetTeam> ();
		// The four cup teams, most points first; ties keep the group order.
		int[] order = new int[]{ 1, 2, 3, 4 }.OrderByDescending (i => PlayerPrefs.GetInt ("team" + i + "score")).ToArray ();
		for (int row = 0; row < 4; row++) {
			names [row].sprite = gt.getName (PlayerPrefs.GetInt ("team" + order [row]).ToString ());
			points [row].text = PlayerPrefs.GetInt ("team" + order [row] + "score").ToString ();
		}
	}
}
