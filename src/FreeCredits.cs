/*
 * Gives free banknotes through Fyber rewarded videos or an offer wall. The SDK events are wired up
 * in Awake and released in OnDestroy. A video request shows a spinner and arms a 13-second
 * timeout, and whichever callback answers first cancels it. A finished ad triggers a currency
 * request, and any positive reward is added to the saved bills.
 */
using UnityEngine;
using FyberPlugin;

public class FreeCredits : MonoBehaviour {

	private Animator anim;
	public GameObject loadingSpinner;
	public Toast toast;
	public UIscript uiScript;
	public OverlayUI overlayUI;
	/// <summary>
	/// Static and set by the click handlers, so failure handling can tell a video request ("vid")
	/// from an offer wall ("ofw").
	/// </summary>
	public static string actualAdType;
	Settings settings;

	void Awake(){
		anim = GetComponent<Animator> ();

		string appid = "YOUR_APP_ID";
		settings = Fyber.With (appid).WithSecurityToken ("YOUR_SECURITY_TOKEN").Start ();

		FyberCallback.AdAvailable += OnAdAvailable;
		FyberCallback.AdFinished += OnAdFinished;
		FyberCallback.AdNotAvailable += OnAdNotAvailable;
		FyberCallback.RequestFail += OnRequestFail;
		FyberCallback.VirtualCurrencySuccess += OnCurrencyResponse; 
		FyberCallback.VirtualCurrencyError += OnCurrencyErrorResponse;
		InstallReporter.Create(appid).Report();

	}

	void OnDestroy(){
		FyberCallback.AdAvailable -= OnAdAvailable;
		FyberCallback.AdFinished -= OnAdFinished;
		FyberCallback.AdNotAvailable -= OnAdNotAvailable;
		FyberCallback.RequestFail -= OnRequestFail;
		FyberCallback.VirtualCurrencySuccess -= OnCurrencyResponse;
		FyberCallback.VirtualCurrencyError -= OnCurrencyErrorResponse;
	}

	public void OnAdAvailable(Ad ad)
	{
		// Cancelling here stops the timeout message from appearing after a real answer has come
		// in.
		CancelInvoke ("timeout");
		loadingSpinner.SetActive (false);
		ad.Start();
	}

	public void OnAdFinished(AdResult result){ //catches close of the video and triggers vc request
		// The reward is not given here; it comes from the currency response that this request
		// triggers.
		VirtualCurrencyRequester.Create().Request();
	}

	public void OnCurrencyResponse(VirtualCurrencyResponse response) { //catch vc request response
		int delta = (int)response.DeltaOfCoins;
		// Only a positive delta changes the balance, so a response with no new coins changes
		// nothing.
		if(delta > 0){
			PlayerPrefs.SetInt ("bills", (PlayerPrefs.GetInt ("bills") + delta));
			uiScript.animateBills (delta, 1);
			uiScript.updateTxt ();
		}
	}

	public void OnCurrencyErrorResponse(FyberPlugin.VirtualCurrencyErrorResponse vcsError) { //vc catch error
	}

	private void OnAdNotAvailable(AdFormat adFormat)
	{
		CancelInvoke ("timeout");
		toast.show("No video available in your country at the moment.");
		loadingSpinner.SetActive (false);
	}

	private void OnRequestFail(RequestError error)
	{

		CancelInvoke ("timeout");
		toast.show("RequestError: " + error.Description);
		// For videos, every failure except UNABLE_TO_REQUEST_ADS also shows a connection hint
		// after the raw error.
		if ("vid".Equals (actualAdType)) {
			if (!(error.Equals (RequestError.UNABLE_TO_REQUEST_ADS)))toast.show ("Error. Please check your internet connection and try again.");
		}

		loadingSpinner.SetActive (false);
	}

	public void showPanel(){
		anim.Play ("confirmPanelShow");
		overlayUI.gameObject.SetActive (true);
		overlayUI.show ();
	}

	public void onWatchVideoClick(){
		actualAdType = "vid";
		RewardedVideoRequester.Create().Request();
		loadingSpinner.SetActive (true);
		// If no callback arrives within 13 seconds, timeout hides the spinner and shows a message.
		Invoke ("timeout", 13.0f);
	}

	public void onCompleteTaskClick(){
		actualAdType = "ofw";
		// The offer wall path shows no spinner and sets no timeout.
		OfferWallRequester.Create().Request();

	}

	public void onCloseClick(){
		overlayUI.hide ();
		anim.Play ("confirmPanelHide");
	}

	void onAnimEnd(){
	}

	void timeout(){
		loadingSpinner.SetActive (false);
		toast.show ("Timeout. Please check your internet connection and try again.");
	}

}
