// A plain stand-in for the MobileCore ad SDK's Unity plug-in, which is not on this machine: no ad
// is fetched or shown, each one is only printed, and an interstitial closes at once.
using System;
using UnityEngine;

namespace UnityAndroid
{
	public interface MobilecoreCallbackListener
	{
		void OnConfirmation (string responseString);
	}

	public interface MobilecoreOnAdUnitEventListener
	{
		void OnInterstitialEvent (string eventName);
		void OnStickeezEvent (string eventName);
		void OnDirectToMarketEvent (string eventName);
	}

	/// <summary>
	/// The user's age range and gender for ad targeting: this stand-in shows no ads, so it keeps none.
	/// </summary>
	public class MobilecoreUserProperties
	{
		public void setAgeRange (int min, int max)
		{
		}

		public void setGender (int gender)
		{
		}
	}

	public class MobilecoreAndroid
	{
		readonly GameObject listenerObject;
		readonly string[] adUnits;
		bool stickeeShowing;

		public MobilecoreAndroid (string devHash, int logLevel, GameObject listenerObject, MobilecoreUserProperties userProperties, string[] adUnits)
		{
			this.listenerObject = listenerObject;
			this.adUnits = adUnits;
		}

		/// <summary>
		/// From now on ad unit events reach the listener: each ad unit made is ready at once.
		/// </summary>
		public void SetAdUnitEventListener ()
		{
			MobilecoreOnAdUnitEventListener listener = listenerObject.GetComponent<MobilecoreOnAdUnitEventListener>();
			foreach (string adUnit in adUnits)
				if (adUnit == "INTERSTITIAL")
					listener.OnInterstitialEvent("AD_UNIT_READY");
				else if (adUnit == "DIRECT_TO_MARKET")
					listener.OnDirectToMarketEvent("AD_UNIT_READY");
				else if (adUnit == "STICKEEZ")
					listener.OnStickeezEvent("AD_UNIT_READY");
		}

		public void ShowInterstitial ()
		{
			Console.WriteLine("MobileCore: the interstitial shows");
			listenerObject.GetComponent<MobilecoreCallbackListener>().OnConfirmation("INTERSTITIAL_CLOSED");
		}

		public void ShowStickee ()
		{
			Console.WriteLine("MobileCore: the stickee shows");
			stickeeShowing = true;
		}

		public bool OnBackPressed ()
		{
			bool closed = stickeeShowing;
			if (closed)
				Console.WriteLine("MobileCore: the stickee closes");
			stickeeShowing = false;
			return closed;
		}
	}
}
