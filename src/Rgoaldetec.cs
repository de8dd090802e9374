using UnityEngine;

public class Rgoaldetec : MonoBehaviour
{

	public AudioClip goal1;
	public AudioClip goal2;
	public AudioClip goal3;
	public AudioClip goal4;
	public GameObject scoreText;
	void OnTriggerEnter2D(Collider2D col)
	{
		// Setting goal.gooal below stops a ball lingering in the trigger from scoring again, and
		// no goal counts once time is up.
		if (col.CompareTag ("ball") && !goal.gooal && !time.timeUp) {

			ball.mine = false;
			playerControl.score = playerControl.score + 1;
			GLOBAL.teamScore = GLOBAL.teamScore + 1;
			goal.gooal = true;
			scoreText.GetComponent<GUIText> ().text = playerControl.score + "-" + enemy.score;
			// The int overload excludes the upper bound, so rand is 0 to 3, one value per clip.
			int rand = Random.Range (0, 4);

			if (rand == 0) {
				AudioSource.PlayClipAtPoint (goal1, Camera.main.transform.position);

			}
			if (rand == 1) {
				AudioSource.PlayClipAtPoint (goal2, Camera.main.transform.position);
			}
			if (rand == 2) {
				AudioSource.PlayClipAtPoint (goal3, Camera.main.transform.position);

			}
			if (rand == 3) {
				AudioSource.PlayClipAtPoint (goal4, Camera.main.transform.position);

			}
		}
	}
}
