/*
 * Opens mode 1 for the current scene when a rewarded video completes. It subscribes to the ad
 * plugin's completion event while enabled, and in the handler it hides mode 1's first child and
 * closes the reward panel. It expects a ModeSelection component on the same GameObject.
 */
using UnityEngine;

public class ModeVideo : MonoBehaviour
{
    public static ModeVideo modevideo;
   
    private void Start()
    {
        modevideo = this;
    }
   
    private void Update()
    {

    }
    private void OnEnable()
    {
       RegisterRewardCallback();
    }
    void RegisterRewardCallback()
    {
        ConsoliAds.onRewardedVideoAdCompletedEvent += ModeSuccees;
    }
    void OnDisable()
    {
        UnregisterRewardCallback();
    }
    void UnregisterRewardCallback()
    {
        ConsoliAds.onRewardedVideoAdCompletedEvent -= ModeSuccees;
    }
   
    public void ModeSuccees()
    {
        if(PluginsInitialization.isRewarded == false)
        {
            // Nothing is written to PlayerPrefs, so the next ActivateModes call still finds mode1
            // unset.
            GetComponent<ModeSelection>().Modes[1].transform.GetChild(0).gameObject.SetActive(false);
            GetComponent<ModeSelection>().Screen.SetActive(false);
            GetComponent<ModeSelection>().Screen.transform.GetChild(1).gameObject.SetActive(false);
            PluginsInitialization.isRewarded = true;
        }
    }
}
