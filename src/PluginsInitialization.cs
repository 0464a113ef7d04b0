/*
 * Keeps static flags about the ad plugin for other scenes to read, and sets isPluginInitialized
 * when the plugin signals that it has started.
 */
using UnityEngine;

public class PluginsInitialization : MonoBehaviour
{
    public static bool isRemoveAds;
    public static bool isPluginInitialized = false;

    public static bool isRewarded;
    public static bool isConsent;


    void Awake()
    {
        // Subscribes in Awake so the handler is in place before any Start runs.
        RegisterEvents();
    }

    void RegisterEvents()
    {
        ConsoliAds.onConsoliAdsInitializationSuccess += onConsoliAdsInitialization;
    }


    void onConsoliAdsInitialization()

    {
        isPluginInitialized = true;
        Debug.Log("Plugins Initialized Successfully.....!!!");
    }
}
