// Stand-in for the ConsoliAds ad SDK: no ads are served here. initialize keeps the player's consent
// and reports the SDK started; a rewarded video counts as watched to its end at once. The store
// links are settings the scene fills in.
using System;
using UnityEngine;

public class ConsoliAds {
	public static ConsoliAds Instance = new ConsoliAds ();
	public static event Action onConsoliAdsInitializationSuccess;
	public static event Action onRewardedVideoAdCompletedEvent;

	public bool userConsent;
	public string rateUsURL;
	public string moreFunURL;

	public void initialize (bool userConsent) {
		this.userConsent = userConsent;
		Debug.Log ("ConsoliAds initialize, consent " + userConsent);
		if (onConsoliAdsInitializationSuccess != null)
			onConsoliAdsInitializationSuccess ();
	}

	public void LoadRewarded (int index) {
		Debug.Log ("ConsoliAds LoadRewarded " + index);
	}

	public void ShowRewardedVideo (int index) {
		Debug.Log ("ConsoliAds ShowRewardedVideo " + index);
		if (onRewardedVideoAdCompletedEvent != null)
			onRewardedVideoAdCompletedEvent ();
	}

	public void HideBanner () {
		Debug.Log ("ConsoliAds HideBanner");
	}

	public string RateUsURL () {
		return rateUsURL;
	}

	public string MoreFunURL () {
		return moreFunURL;
	}
}
