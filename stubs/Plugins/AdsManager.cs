// A stand-in for the ad plug-in (banner and interstitial ads): no ad service is reached. It prints
// what it was asked and keeps whether the banner shows.
using UnityEngine;

public static class AdsManager
{
	public static bool isBannerShown;

	public static void ShowBanner()
	{
		isBannerShown = true;
		Debug.Log("[ads] ShowBanner");
	}

	public static void HideBanner()
	{
		isBannerShown = false;
		Debug.Log("[ads] HideBanner");
	}

	public static void ShowAdmobInterstitial()
	{
		Debug.Log("[ads] ShowAdmobInterstitial");
	}
}
