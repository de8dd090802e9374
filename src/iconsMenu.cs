using UnityEngine;

public class iconsMenu : MonoBehaviour {
	
	public static bool show;
	private Animator anim;
	public GameObject bg;
	public LevelLine levelLine;

	// Use this for initialization
	void Start () {
		anim = GetComponent<Animator> ();
	}
	
	// Update is called once per frame
	void Update () {
		anim.SetBool ("show", show);

		// Re-runs every frame while show is true, so levelLine and bg are re-enabled each frame.
		if (show) {
			//for loading game
			levelLine.gameObject.SetActive (true);
			levelLine.show ();
			bg.SetActive(true);
		} else
		{
			levelLine.hide();
		}

	}
}
