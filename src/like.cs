using UnityEngine;

public class like : MonoBehaviour {
	
	void OnMouseDown() {
		// Opens the page in the platform's external handler.
		Application.OpenURL ("http://dallano.example/ucl2017/like.html");
	}
}
