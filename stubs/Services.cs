// Stand-ins for the ad, cross-promotion and analytics services: each prints what it was asked.
using System;
using UnityEngine;

public static class GoogleMobileAd
{
	public static bool IsInterstitialReady;
}

public class ZYADManager
{
	public static ZYADManager instance = new();
	public void Init()
	{
		Console.WriteLine("ads: interstitial ready");
		GoogleMobileAd.IsInterstitialReady = true;
	}
	public void ShowInterstitial()
	{
		Console.WriteLine("ads: interstitial shown");
		GoogleMobileAd.IsInterstitialReady = false;
	}
}

public static class ZyManager
{
	public static void InitZYCrossPromotion() => Console.WriteLine("cross-promotion: init");
	public static void ShowPopWindow() => Console.WriteLine("cross-promotion: pop-up shown");
	public static void CallAppExit()
	{
		Console.WriteLine("cross-promotion: app exit");
		Application.Quit();
	}
}

namespace Umeng
{
	public static class Analytics
	{
		public static void StartWithAppKeyAndChannelId(string appKey, string channelId) => Console.WriteLine($"analytics: start {appKey} {channelId}");
		public static void SetLogEnabled(bool value) => Console.WriteLine($"analytics: logging {value}");
	}

	public static class GA
	{
		public static void StartLevel(string level) => Console.WriteLine($"analytics: level {level} begun");
	}
}
