/*
 * Wraps one Android Java ad object created by Setup and forwards banner, interstitial and
 * analytics calls to it. Every other method first checks for Android and a created object, so
 * before Setup, or off Android, they do nothing and both queries return false. The count and
 * interval fields pace interstitials across repeated calls.
 */
using  UnityEngine;

public static class AdJarCaller {
	
	#region AdJarCaller VARIABLES 
	private static AndroidJavaObject jo ;
	public static bool amazon = false;
	public static bool amazon_testing = false;
	public static int count = 0;
	public static int interval = 2;
	#endregion
	
	#region AdJarCaller METHODS 
	public static void Setup (string id, string banner_type, string id_int, string id_tracking, string classname) {
		// The object is built only once, so later Setup calls, whatever their arguments, keep the
		// first object and its settings.
		if (jo == null)
		if (Application.platform == RuntimePlatform.Android) {

			#region CALL AdJarCaller
			//call admob jar file
			jo = new AndroidJavaObject(classname);
			#endregion

			
			#region ADVANCEDPLUGIN METHODS 
			//setPublisherId(string id) method
			jo.Call("setPublisherId", id);
			jo.Call("setInterstitialId", id_int);//setInterstitialId
			jo.Call("analyticsSetID", id_tracking);
			jo.Call("setBannerType", banner_type);
			// The test-logging flag is sent only when amazon is set, so amazon_testing on its own
			// has no effect.
			if (amazon) {
				jo.Call("setLogAndTest", amazon_testing);
			}
			jo.Call("runAds");
			#endregion
			
		}
	}
	
	public static bool isLoaded() {
		if (Application.platform == RuntimePlatform.Android)
		if (jo != null)
		return jo.Call<bool>("isLoaded");
		return false;
	}
	public static bool isFailed() {
		if (Application.platform == RuntimePlatform.Android)
		if (jo != null)
		return jo.Call<bool>("isFailed");
		return false;
	}
	public static void LoadInterstitial() {
		if (Application.platform == RuntimePlatform.Android)
		if (jo != null)
		jo.Call("loadInterstitial");
	}
	public static void DisplayInterstitial() {
		if (Application.platform == RuntimePlatform.Android)
		if (jo != null)
		jo.Call("displayInterstitial");
	}
	/// <summary>
	/// Loads only when count has reached interval, which is the state in which the next
	/// DisplayInterstitialInIntervals call shows the ad; count is not changed here.
	/// </summary>
	public static void LoadInterstitialInIntervals() {
		if (Application.platform == RuntimePlatform.Android)
		if (jo != null)
		if (count == interval)
			jo.Call("loadInterstitial");
	}
	public static void DisplayInterstitialInIntervals() {
		if (Application.platform == RuntimePlatform.Android)
		if (jo != null) {
			// With interval 2 and count starting at 0, the first two calls raise count to 1 and
			// then 2, and the third shows the ad and resets count, so one ad appears per interval
			// + 1 calls.
			if (count == interval) {
				count = 0;
				jo.Call("displayInterstitial");
			} else count++;
		}
	}
	public static void ShowAds() {
		if (Application.platform == RuntimePlatform.Android)
		if (jo != null)
		jo.Call("showAd");
	}
	public static void HideAds() {
		if (Application.platform == RuntimePlatform.Android)
		if (jo != null)
		jo.Call("hideAd");
	}
	public static void analyticsSendScreen(string name) {
		if (Application.platform == RuntimePlatform.Android)
		if (jo != null) {
			jo.Call("analyticsSendScreen", name);
		}
	}
	public static void analyticsSendEvent(string category, string action, string label, int value) {
		if (Application.platform == RuntimePlatform.Android)
		if (jo != null) {
			jo.Call("analyticsSendEvent", category, action, label, value);
		}
	}
	#endregion
}
