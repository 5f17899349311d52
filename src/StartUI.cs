/*
 * Start menu that shows an interstitial ad once per app run if one is ready, exits on Escape, and
 * opens the level list.
 */
using UnityEngine;

public class StartUI : MonoBehaviour {
    /// <summary>
    /// Static, so it persists across scene reloads.
    /// </summary>
    private static bool isInit=false;
    void showInt() {
        ZYADManager.instance.ShowInterstitial();
    }
    void Start()
    {
        if (!isInit && GoogleMobileAd.IsInterstitialReady)
        {
            isInit = true;
            showInt();
        }
    }
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            ZyManager.CallAppExit();
        }
    }
    public void OnPlayClick()
    {
        MadLevelManager.MadLevel.LoadLevelByName("Level List");
    }
}
