/*
 * Boot scene that initializes the ad, analytics and cross-promotion services, animates a loading
 * label, and loads the Start scene after three seconds.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Linq;

public class InitGame : MonoBehaviour
{

    public Text textLoading;

    private float lastStepTime;

    private string loadingText = "Loading...";

    private int zoomTextIndex;

    void Awake()
    {
        ZYADManager.instance.Init();
        UMengManger.instance.Init();
        ZyManager.InitZYCrossPromotion();
        Invoke("LoadAd_LoadStart", 3);
    }
    void Start()
    {

    }
    void Update()
    {
        // Uses real time, so the animation keeps running if timeScale is zero.
        if (lastStepTime + 0.08 < Time.realtimeSinceStartup)
        {
            var texts = loadingText.Select(p => p.ToString()).ToArray();
            // Enlarges one character with a rich-text size tag; the index wraps to 0, so the
            // effect sweeps across the text repeatedly.
            texts[zoomTextIndex] = "<size=26>" + loadingText[zoomTextIndex] + "</size>";
            textLoading.text = string.Join(string.Empty, texts);
            lastStepTime = Time.realtimeSinceStartup;
            zoomTextIndex = zoomTextIndex + 1 < loadingText.Length ? zoomTextIndex + 1 : 0;
        }

    }
    void LoadAd_LoadStart()
    {
        Application.LoadLevel("Start");
    }

}
