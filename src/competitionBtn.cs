using UnityEngine;
using UnityEngine.EventSystems;

public class competitionBtn : MonoBehaviour {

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

	void OnMouseDown () {
		if (!EventSystem.current.IsPointerOverGameObject ()) {
			comPanel.show = true;
			Overlay.show = true;
			// A cup is saved once a group is built (comStat 2 and up); comStat 0 ends it.
			loadgameBtn.active = PlayerPrefs.GetInt ("comStat") >= 2;
		}
	}
}
