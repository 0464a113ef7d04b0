/*
 * Adds 3000 cash when a rewarded video completes, then refreshes the cash text of the
 * VehicleSelection on the same GameObject and returns to its vehicle canvas.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;

public class VehiclerewardVideo : MonoBehaviour {
	public VehicleSelection vs;
	public static VehiclerewardVideo vehiclevideo;
	// Use this for initialization
	void Start () {
		vs = GetComponent<VehicleSelection> ();
		vehiclevideo = this;
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	/// <summary>
	/// Subscribes only while enabled, so a disabled object gets no completions.
	/// </summary>
	void OnEnable() {
		RegisterRewardCallback();
    }

	void RegisterRewardCallback() {
		ConsoliAds.onRewardedVideoAdCompletedEvent += VehicleSuccees;
    }
    
    void OnDisable() {
		UnregisterRewardCallback();
    }

	void UnregisterRewardCallback() {
		ConsoliAds.onRewardedVideoAdCompletedEvent -=VehicleSuccees;
    }
	public void VehicleSuccees()
	{
		// Once this sets isRewarded true, later completions add nothing while the flag stays true.
		if (!PluginsInitialization.isRewarded) {
			PlayerPrefs.SetInt ("TotalCash", PlayerPrefs.GetInt ("TotalCash") + 3000);
			GetComponent<VehicleSelection> ().CashVal.text = PlayerPrefs.GetInt ("TotalCash").ToString ();
			vs.isReward (false);
			PluginsInitialization.isRewarded = true;
		} 
	}
}
