using UnityEngine;

public class rate : MonoBehaviour {
	
	void OnMouseDown() {
		// The market: scheme targets the store app and needs a handler for it on the device.
		Application.OpenURL ("market://details?id=com.dallano.HFBUCL2017");
	}
}
