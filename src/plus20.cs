using UnityEngine;

public class plus20 : MonoBehaviour {
	
	private Animator anim;
	
	// Use this for initialization
	void Start () {
		anim = GetComponent<Animator> ();
	}
	
	public void add20() {
		anim.Play ("plus20-nor");
		// Sets the timer to 20 rather than adding 20.
		time.sec = 20;
	}

	
}
