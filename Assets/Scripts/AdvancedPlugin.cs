/*
 * Static gateway to Java classes for banner and interstitial ads, analytics and an options screen,
 * all reached through static calls and static fields. init must run first to look up the ad and
 * analytics classes. Until then, or on any platform other than Android, every method except
 * displayOptions does nothing and each query returns false. count and interval pace interstitials,
 * and interval is read from the Java side.
 */
using UnityEngine;

public static class AdvancedPlugin
{
	private static AndroidJavaClass admob_jc = null;
	private static AndroidJavaClass analytics_jc = null;

	public static int count = 0;
	public static int interval = 2;

	/// <summary>
	/// Each class is looked up only once, so repeated calls keep the existing handles, but interval
	/// is read again from the Java field on every call on Android.
	/// </summary>
	public static void init()
	{
		if (admob_jc == null)
			admob_jc = new AndroidJavaClass("com.velnevio.advancedplugin.Admob");
		if (analytics_jc == null)
			analytics_jc = new AndroidJavaClass("com.velnevio.advancedplugin.Analytics");
		if (admob_jc != null)
			if (Application.platform == RuntimePlatform.Android)
				interval = admob_jc.GetStatic<int>("interstitial_interval");
	}

	/// <summary>
	/// Reads a Java static field rather than calling a method, so the result is whatever value the
	/// Java side last stored.
	/// </summary>
	public static bool isLoaded()
	{
		if (Application.platform == RuntimePlatform.Android)
		if (admob_jc != null)
			return admob_jc.GetStatic<bool>("interstitial_loaded");
		return false;
	}
	public static bool isFailed()
	{
		if (Application.platform == RuntimePlatform.Android)
		if (admob_jc != null)
			return admob_jc.GetStatic<bool>("interstitial_failed");
		return false;
	}

	public static void LoadInterstitial() {
		if (Application.platform == RuntimePlatform.Android)
		if (admob_jc != null)
			admob_jc.CallStatic("loadInterstitial");
	}

	public static void DisplayInterstitial()
	{
		if (Application.platform == RuntimePlatform.Android)
		if (admob_jc != null)
			admob_jc.CallStatic("displayInterstitial");
	}
	 
	/// <summary>
	/// Loads only when count equals interval, which is when the next DisplayInterstitialInIntervals
	/// call will show the ad; count is not changed here.
	/// </summary>
	public static void LoadInterstitialInIntervals()
	{
		if (Application.platform == RuntimePlatform.Android)
		if (admob_jc != null)
			if (count == interval)
				admob_jc.CallStatic("loadInterstitial");
	}
	public static void DisplayInterstitialInIntervals()
	{
		if (Application.platform == RuntimePlatform.Android)
		if (admob_jc != null)
		{
				// With interval 2 and count starting at 0, calls one and two raise count to 1 and
				// 2, and call three shows the ad and resets count, so one ad per three calls.
				if (count == interval)
				{
					count = 0;
					admob_jc.CallStatic("displayInterstitial");
				}
				else count++;
		}
	}

	public static void ShowAds()
	{
		if (Application.platform == RuntimePlatform.Android)
		if (admob_jc != null)
			admob_jc.CallStatic("showBanner");
	}
	
	public static void HideAds()
	{
		if (Application.platform == RuntimePlatform.Android)
		if (admob_jc != null)
			admob_jc.CallStatic("hideBanner");
	}

	public static void analyticsSendScreen(string name)
	{
		if (Application.platform == RuntimePlatform.Android)
		if (analytics_jc != null)
			analytics_jc.CallStatic("sendScreen", name);
	}

	public static void analyticsSendEvent(string category, string action, string label, int value)
	{
		if (Application.platform == RuntimePlatform.Android)
		if (analytics_jc != null)
			analytics_jc.CallStatic("sendEvent", category, action, label, value);
	}

	/// <summary>
	/// The shorter overloads pass fewer arguments, so each one needs a static sendEvent on the Java
	/// class with a matching signature.
	/// </summary>
	public static void analyticsSendEvent(string category, int value)
	{
		if (Application.platform == RuntimePlatform.Android)
		if (analytics_jc != null)
			analytics_jc.CallStatic("sendEvent", category, value);
	}

	public static void analyticsSendEvent(string category)
	{
		if (Application.platform == RuntimePlatform.Android)
		if (analytics_jc != null)
			analytics_jc.CallStatic("sendEvent", category);
	}

	public static void analyticsOptOut()
	{
		if (Application.platform == RuntimePlatform.Android)
		if (analytics_jc != null)
			analytics_jc.CallStatic("optOut");
	}

	public static void analyticsOptIn()
	{
		if (Application.platform == RuntimePlatform.Android)
		if (analytics_jc != null)
			analytics_jc.CallStatic("optIn");
	}

	public static bool isOptOut()
	{
		if (Application.platform == RuntimePlatform.Android)
		if (analytics_jc != null)
			return analytics_jc.GetStatic<bool>("opt_out");
		return false;
	}

	/// <summary>
	/// Needs no init, because it looks up its own Java class on each call.
	/// </summary>
	public static void displayOptions()
	{
		if (Application.platform == RuntimePlatform.Android)
			(new AndroidJavaClass("com.velnevio.advancedplugin.AdvancedActivity")).CallStatic("displayOptions");
	}
}
