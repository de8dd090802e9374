using UnityEngine;

public class rateBoxNotNow : MonoBehaviour {
	
	void OnMouseDown() {
		// Hides the box without setting "rated", so it comes back on a later third count.
		transform.parent.gameObject.SetActive (false);
	}
}
