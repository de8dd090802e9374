using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shows a message for a few seconds.
/// </summary>
public class Toast : MonoBehaviour {

	public void show (string message) {
		GetComponent<Text> ().text = message;
		CancelInvoke ("hide");
		Invoke ("hide", 3.0f);
	}

	void hide () {
		GetComponent<Text> ().text = string.Empty;
	}
}
