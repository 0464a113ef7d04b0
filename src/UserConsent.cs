/*
 * Shows a consent panel on first run and stores the player's answer in PlayerPrefs; on later runs
 * it hides the panel and initializes ads from the stored choice. Whenever the panel is disabled,
 * loading build scene 1 is scheduled after LoadingWaitTime seconds.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class UserConsent : MonoBehaviour {
	
	public StudioPrivacyPolicy Policy;
	[Range(0, 10f)]
	public float LoadingWaitTime = 5f;

	void Awake () {
    
	}

	void OnEnable () {
		// GetInt returns 0 for a missing key, so a fresh install shows the panel.
		if (PlayerPrefs.GetInt ("UserConsent") == 0) {
			gameObject.SetActive (true);
		} else {
			gameObject.SetActive (false);
			// NoAdsAllow is 1 only after No was chosen, so initialize gets false in that case.
			if (PlayerPrefs.GetInt("NoAdsAllow") == 1) {
				ConsoliAds.Instance.initialize (false);
			} else {
				ConsoliAds.Instance.initialize (true);
			}
		}
	}

	void OnDisable () {
		// This runs on every disable, including after Ok or No hide the panel.
		Invoke ("LoadMainScene", LoadingWaitTime);
	}

	void LoadMainScene () {
		SceneManager.LoadScene (1);
	}

	private void OpenLinks (StudioPrivacyPolicy _policy) {
		string url = string.Empty;
		switch (_policy) {
			case StudioPrivacyPolicy.Wacky:
				url = "http://www.studio-one.example/privacypolicy.html";
				break;
			case StudioPrivacyPolicy.FunFilled:		
				url = "http://www.studio-two.example/privacypolicy.html";
				break;
			case StudioPrivacyPolicy.Prism:		
				url = "http://www.studio-three.example/privacypolicy.html";
				break;
			case StudioPrivacyPolicy.Ios:		
				url = "http://www.studio-four.example/privacypolicy.html";
				break;
		}
		Application.OpenURL (url);
	}

	public void PrivacyPolicy () {
		OpenLinks (Policy);
	}

	public void Ok () {
		PluginsInitialization.isConsent = true;
		ConsoliAds.Instance.initialize (true);
		gameObject.SetActive (false);
		PlayerPrefs.SetInt ("UserConsent", 1);
		PlayerPrefs.SetInt ("NoAdsAllow", 0);
	}
	
	public void No () {
		PluginsInitialization.isConsent = true;
		ConsoliAds.Instance.initialize (false);
		gameObject.SetActive (false);
		PlayerPrefs.SetInt ("NoAdsAllow", 1);
		PlayerPrefs.SetInt ("UserConsent", 1);
	}
}
