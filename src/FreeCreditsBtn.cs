using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A button that counts down from 30 seconds, showing the tens and units as two digit sprites, and
/// then turns into a clickable button that opens the free credits panel.
/// </summary>
public class FreeCreditsBtn : MonoBehaviour {

	public Sprite[] nums;
	public Sprite btnSprite;
	public SpriteRenderer d, u;
	public FreeCredits freeCreditsPanel;

	private int secondsLeft = 30;

	bool active = false;

	// Use this for initialization
	void Start () {
		InvokeRepeating ("countDown", 1.0f, 1.0f);
	}

	/// <summary>
	/// nums must hold sprites for 0 to 9. The first tick makes secondsLeft 29, which shows nums[2]
	/// and nums[9]. The tick after "00" swaps in the button sprite.
	/// </summary>
	void countDown(){
		if (secondsLeft > 0) {
			secondsLeft--;
			d.sprite = nums [secondsLeft/10];
			u.sprite = nums [secondsLeft%10];
		} else {
			CancelInvoke ("countDown");
			GetComponent<SpriteRenderer> ().sprite = btnSprite;
			active = true;
			d.gameObject.SetActive (false);
			u.gameObject.SetActive (false);
		}
	}

	void OnMouseDown(){
		// Clicks during the countdown do nothing.
		if (active) {
			freeCreditsPanel.showPanel ();
		}
	}
}
