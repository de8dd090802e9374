/*
 * Stand-in for the Fyber ad network SDK. Every request finds an ad; Ad.Start prints that the ad
 * is shown and reports it finished. A finished rewarded video or offer wall credits Reward coins to
 * the stand-in's ledger, which VirtualCurrencyRequester answers. Callbacks arrive on a later frame
 * through a behaviour added to the scene, as the SDK's own callback object does.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace FyberPlugin
{
	public enum AdFormat { REWARDED_VIDEO, OFFER_WALL, INTERSTITIAL }

	public class Settings { }

	public class AdResult { }

	public class RequestError
	{
		public static readonly RequestError UNABLE_TO_REQUEST_ADS = new RequestError { Description = "Unable to request ads" };
		public string Description;
	}

	public class VirtualCurrencyResponse { public double DeltaOfCoins; }

	public class VirtualCurrencyErrorResponse { }

	public class Fyber
	{
		public static Fyber With (string appId) => new Fyber ();

		/// <summary>
		/// The token is ignored and the same object is returned; the real SDK keeps it for its
		/// currency requests.
		/// </summary>
		public Fyber WithSecurityToken (string securityToken) => this;

		public Settings Start ()
		{
			if (!GameObject.Find ("FyberCallback")) {
				var callbacks = new GameObject ("FyberCallback");
				callbacks.AddComponent<FyberCallback.Dispatcher> ();
				Host.AddRoot (callbacks);
			}
			return new Settings ();
		}
	}

	public static class FyberCallback
	{
		public static event Action<Ad> AdAvailable;
		public static event Action<AdResult> AdFinished;
		public static event Action<AdFormat> AdNotAvailable;
		public static event Action<RequestError> RequestFail;
		public static event Action<VirtualCurrencyResponse> VirtualCurrencySuccess;
		public static event Action<VirtualCurrencyErrorResponse> VirtualCurrencyError;

		public const int Reward = 10;
		static int ledger;
		static readonly Queue<(int frame, Action act)> pending = new Queue<(int, Action)> ();

		/// <summary>Delivers, each frame, the callbacks queued before it.</summary>
		public class Dispatcher : MonoBehaviour
		{
			void Update ()
			{
				while (pending.Count > 0 && pending.Peek ().frame < Host.frame) pending.Dequeue ().act ();
			}
		}

		static void Later (Action act) => pending.Enqueue ((Host.frame, act));

		internal static void Available (AdFormat format) => Later (() => AdAvailable?.Invoke (new Ad (format)));

		internal static void Finished (AdFormat format)
		{
			if (format != AdFormat.INTERSTITIAL) ledger += Reward;
			Later (() => AdFinished?.Invoke (new AdResult ()));
		}

		internal static void Currency ()
		{
			var response = new VirtualCurrencyResponse { DeltaOfCoins = ledger };
			ledger = 0;
			Later (() => VirtualCurrencySuccess?.Invoke (response));
		}
	}

	public class Ad
	{
		readonly AdFormat format;
		internal Ad (AdFormat format) { this.format = format; }

		public void Start ()
		{
			Console.WriteLine ("Fyber: " + format + " shown");
			FyberCallback.Finished (format);
		}
	}

	public class RewardedVideoRequester
	{
		public static RewardedVideoRequester Create () => new RewardedVideoRequester ();
		public void Request () => FyberCallback.Available (AdFormat.REWARDED_VIDEO);
	}

	public class OfferWallRequester
	{
		public static OfferWallRequester Create () => new OfferWallRequester ();
		public void Request () => FyberCallback.Available (AdFormat.OFFER_WALL);
	}

	public class InterstitialRequester
	{
		public static InterstitialRequester Create () => new InterstitialRequester ();
		public void Request () => FyberCallback.Available (AdFormat.INTERSTITIAL);
	}

	public class VirtualCurrencyRequester
	{
		public static VirtualCurrencyRequester Create () => new VirtualCurrencyRequester ();
		public void Request () => FyberCallback.Currency ();
	}

	public class InstallReporter
	{
		public static InstallReporter Create (string appId) => new InstallReporter ();
		/// <summary>
		/// Does nothing here, while the real SDK reports the app install to Fyber.
		/// </summary>
		public void Report () { }
	}
}
