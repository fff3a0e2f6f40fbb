// Stands in for the Java side of the Android ad and analytics plugin, under the Java package and
// class names that the project calls. No ad network answers here: a test or the example plays its
// answer by setting interstitial_loaded or interstitial_failed. What reaches each class is kept in
// public fields, and what a player would see is written to the console.
using System;
using System.Collections.Generic;

namespace com.velnevio.advancedplugin
{
	public static class Admob
	{
		public static int interstitial_interval = 2;
		public static bool interstitial_loaded, interstitial_failed;
		public static bool banner;
		public static int bannerCalls, loads, displays;

		public static void loadInterstitial() { loads++; }
		public static void displayInterstitial() { displays++; Console.WriteLine("[Admob] interstitial shown"); }
		public static void showBanner() { banner = true; bannerCalls++; Console.WriteLine("[Admob] banner shown"); }
		public static void hideBanner() { banner = false; bannerCalls++; Console.WriteLine("[Admob] banner hidden"); }
	}

	public static class Analytics
	{
		public static bool opt_out;
		public static string screen;
		public static object[] lastEvent;

		public static void sendScreen(string name) { screen = name; }
		public static void sendEvent(string category) { lastEvent = new object[] { category }; }
		public static void sendEvent(string category, int value) { lastEvent = new object[] { category, value }; }
		public static void sendEvent(string category, string action, string label, int value) { lastEvent = new object[] { category, action, label, value }; }
		public static void optOut() { opt_out = true; }
		public static void optIn() { opt_out = false; }
	}

	public static class AdvancedActivity
	{
		public static int optionsShown;

		public static void displayOptions() { optionsShown++; Console.WriteLine("[AdvancedActivity] options screen shown"); }
	}

	// The ad object that AdJarCaller.Setup creates: each call is kept in order, with its argument.
	public class AdJar
	{
		public static AdJar last;
		public List<string> calls = new List<string>();
		public bool loaded, failed;

		public AdJar() { last = this; }

		public void setPublisherId(string id) { calls.Add("setPublisherId " + id); }
		public void setInterstitialId(string id) { calls.Add("setInterstitialId " + id); }
		public void analyticsSetID(string id) { calls.Add("analyticsSetID " + id); }
		public void setBannerType(string type) { calls.Add("setBannerType " + type); }
		public void setLogAndTest(bool testing) { calls.Add("setLogAndTest " + testing); }
		public void runAds() { calls.Add("runAds"); }
		public bool isLoaded() { return loaded; }
		public bool isFailed() { return failed; }
		public void loadInterstitial() { calls.Add("loadInterstitial"); }
		public void displayInterstitial() { calls.Add("displayInterstitial"); Console.WriteLine("[AdJar] interstitial shown"); }
		public void showAd() { calls.Add("showAd"); Console.WriteLine("[AdJar] banner shown"); }
		public void hideAd() { calls.Add("hideAd"); Console.WriteLine("[AdJar] banner hidden"); }
		public void analyticsSendScreen(string name) { calls.Add("analyticsSendScreen " + name); }
		public void analyticsSendEvent(string category, string action, string label, int value) { calls.Add(string.Join(" ", "analyticsSendEvent", category, action, label, value)); }
	}
}
