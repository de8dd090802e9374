using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shows the player's level: one for each cup threshold reached, as mainMenuTrophy reports them.
/// </summary>
public class LevelLine : MonoBehaviour {

	static readonly int[] thresholds = { 1, 5, 20, 50, 100, 200 };
	private Animator anim;
	public Text levelTxt;

	void Awake () {
		anim = GetComponent<Animator> ();
	}

	public void show () {
		int level = 0;
		foreach (int cups in thresholds) {
			if (PlayerPrefs.GetInt ("cups") >= cups)
				level++;
		}
		levelTxt.text = "Level " + level;
		anim.SetBool ("show", true);
	}

	public void hide () {
		anim.SetBool ("show", false);
	}
}
