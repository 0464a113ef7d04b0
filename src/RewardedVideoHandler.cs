/*
 * Loads a rewarded video for its slot index on enable and shows it on request, but only after
 * plugin initialization.
 */
using UnityEngine;

public class RewardedVideoHandler : MonoBehaviour {
    
	public int videoIndex;

	void OnEnable () {
		if (PluginsInitialization.isPluginInitialized) {
			ConsoliAds.Instance.LoadRewarded (videoIndex);
		}
	}

	public void ShowRewardedVideo () {
		if (PluginsInitialization.isPluginInitialized) {
			ConsoliAds.Instance.ShowRewardedVideo (videoIndex);
			PluginsInitialization.isRewarded = false;   
		}
	}
}
