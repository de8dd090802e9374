using UnityEngine;

public class reportBtn : MonoBehaviour {
	
	void OnMouseDown() {
		// Opens the contact page in an external handler.
		Application.OpenURL ("http://dallano.example/ucl2017/contact.php");
	}
}
