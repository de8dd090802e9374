using UnityEngine;

/// <summary>
/// Offered after a lost or drawn cup game: rematch replays the same match, skip records the result.
/// </summary>
public class RematchPanel : NeedCreditsPanel {

	public GameObject gameScene;
	public resultPanel result;

	public void rematch () {
		close ();
		Instantiate (gameScene);
	}

	public void skip () {
		close ();
		result.skipRematch ();
	}
}
