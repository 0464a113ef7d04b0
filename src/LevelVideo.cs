/*
 * Opens a level when a rewarded video ad completes. LevelWatch stores which level to open. While
 * this component is enabled, the ad plugin's completion event calls LevelSuccees, which saves that
 * level's flag and refreshes the LevelSelection component on the same GameObject.
 */
using UnityEngine;

public class LevelVideo : MonoBehaviour
{
    public static LevelVideo levelvideo;
    int currentlevel;
    private void Start()
    {
        levelvideo = this;
    }
    private void OnEnable()
    {
        RegisterRewardCallback();
    }
    void RegisterRewardCallback()
    {
        ConsoliAds.onRewardedVideoAdCompletedEvent += LevelSuccees;
    }
    void OnDisable()
    {
        UnregisterRewardCallback();
    }
    void UnregisterRewardCallback()
    {
        ConsoliAds.onRewardedVideoAdCompletedEvent -= LevelSuccees;
    }
   
    private void Update()
    {

    }
    public void LevelSuccees()
    {
        // The shared isRewarded flag means one completion opens at most one level until some other
        // code sets the flag back to false.
        if(PluginsInitialization.isRewarded == false)
        {
            PlayerPrefs.SetInt("level" + currentlevel, 1);
            GetComponent<LevelSelection>().Activatinglevels();
            PluginsInitialization.isRewarded = true;
        }
    }
    public void LevelWatch(int num)
    {
        currentlevel = num;
    }
}
