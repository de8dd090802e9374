using UnityEngine;

public class Lgoaldetec : MonoBehaviour {
	public AudioClip goal1, goal2, goal3, goal4;
	public GameObject scoreText;

	void OnTriggerEnter2D(Collider2D col) {
		// The gooal and timeUp flags keep one ball entry from scoring twice and block goals after
		// time is up.
		if (col.CompareTag ("ball") && !goal.gooal && !time.timeUp) {
			ball.mine = true;
			enemy.score++;
			GLOBAL.opponentScore++;
			goal.gooal = true;
			scoreText.GetComponent<GUIText> ().text = playerControl.score + "-" + enemy.score;
			
			// The integer range is 0 to 3, so one of the four clips plays.
			int i = Random.Range(0, 4);
			
			if (i == 0) {
				AudioSource.PlayClipAtPoint(goal1, Camera.main.transform.position);
			}
			
			if (i == 1) {
				AudioSource.PlayClipAtPoint(goal2, Camera.main.transform.position);
			}
			
			if (i == 2) {
				AudioSource.PlayClipAtPoint(goal3, Camera.main.transform.position);
			}
			
			if (i == 3) {
				AudioSource.PlayClipAtPoint(goal4, Camera.main.transform.position);
			}
		}
	}
}
