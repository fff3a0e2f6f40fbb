using com.velnevio.advancedplugin;
using UnityEngine;
using Xunit;

public class AdTests : SceneTest
{
	[Theory]
	[InlineData(true)]
	[InlineData(false)]
	public void AdSetIDShowsTheInterstitialOnceTheNetworkAnswers(bool loads)
	{
		Add<AdSetID>("Ads");
		Play(5);
		Assert.Equal(0, Admob.displays);
		Assert.Equal("test", Application.loadedLevelName);

		// A failed load ends the wait just as a finished one does: both cases expect one
		// interstitial shown and the start level.
		if (loads)
			Admob.interstitial_loaded = true;
		else
			Admob.interstitial_failed = true;
		Play(5);
		Assert.Equal(1, Admob.displays);
		Assert.Equal("start", Application.loadedLevelName);
	}

	[Fact]
	public void IntervalInterstitialLoadsAndDisplaysAtTheInterval()
	{
		Admob.interstitial_interval = 3;
		AdvancedPlugin.init();
		// The counters are not reset between levels, so 0 through level 3 and 1 at levels 4 and 5
		// means one load and one display in all, both on the fourth level.
		for (int level = 1; level <= 5; level++)
		{
			Application.LoadLevel("level" + level);
			IntervalInterstitial ads = Add<IntervalInterstitial>("Ads");
			Application.PlayFrame(0.05f);
			Assert.Equal(level >= 4 ? 1 : 0, Admob.loads);
			ads.gameObject.SendMessage("OnLoading");
			Assert.Equal(level >= 4 ? 1 : 0, Admob.displays);
		}
	}

	[Fact]
	public void AdControlBannerFollowsTheEvents()
	{
		AdvancedPlugin.init();
		Ad_Control banner = Add<Ad_Control>("Banner");
		banner.shown = true;
		banner.showOn = new[] { "OnGUIStart", "OnGameWon", "OnBack" };
		Application.PlayFrame(0.05f);
		Assert.True(Admob.banner);

		string[] events = { "OnGameWon", "OnLoading", "OnLoading", "OnGUIStart", "OnBack", "OnGameFailed" };
		bool[] shown = { true, false, false, true, false, false };
		int[] calls = { 1, 2, 2, 3, 4, 4 };
		for (int i = 0; i < events.Length; i++)
		{
			banner.gameObject.SendMessage(events[i]);
			Assert.Equal(shown[i], Admob.banner);
			Assert.Equal(calls[i], Admob.bannerCalls);
		}
	}

	[Fact]
	public void AdControlAndHideAdsHideTheBannerAtStart()
	{
		AdvancedPlugin.init();
		Admob.banner = true;
		Add<Ad_Control>("Banner");
		Application.PlayFrame(0.05f);
		Assert.False(Admob.banner);

		// The banner is forced on again so that HideAds' start has something to hide; one hide
		// from each script gives 2 calls.
		Admob.banner = true;
		Add<HideAds>("Menu");
		Application.PlayFrame(0.05f);
		Assert.False(Admob.banner);
		Assert.Equal(2, Admob.bannerCalls);
	}

	[Fact]
	public void AnalyticsReportScreensEventsAndOptOut()
	{
		AdvancedPlugin.init();
		Application.LoadLevel("start");
		Add<ReportScreen>("Report");
		SendEvent share = Add<SendEvent>("Share");
		share.event_name = "share";
		Application.PlayFrame(0.05f);
		Assert.Equal("start", Analytics.screen);

		share.gameObject.SendMessage("OnMouseUp");
		Assert.Equal(new object[] { "share" }, Analytics.lastEvent);
		AdvancedPlugin.analyticsSendEvent("level", 3);
		Assert.Equal(new object[] { "level", 3 }, Analytics.lastEvent);
		AdvancedPlugin.analyticsSendEvent("race", "won", "track1", 42);
		Assert.Equal(new object[] { "race", "won", "track1", 42 }, Analytics.lastEvent);
		AdvancedPlugin.analyticsOptOut();
		Assert.True(AdvancedPlugin.isOptOut());
		AdvancedPlugin.analyticsOptIn();
		Assert.False(AdvancedPlugin.isOptOut());
	}

	[Fact]
	public void CallOptionsOpensTheOptionsScreen()
	{
		int shown = AdvancedActivity.optionsShown;
		Add<CallOptions>("Options").gameObject.SendMessage("OnMouseUp");
		Assert.Equal(shown + 1, AdvancedActivity.optionsShown);
	}

	// The ad object lives as long as the app: a new start has none yet.
	static void NewAppStart()
	{
		// Sets the private static field jo to null by name, so renaming that field breaks this
		// helper.
		typeof(AdJarCaller).GetField("jo", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).SetValue(null, null);
	}

	[Fact]
	public void AdJarCallerPassesSetupAndCallsToTheAdObject()
	{
		string[] setup = { "setPublisherId pub", "setInterstitialId int", "analyticsSetID track", "setBannerType SMART_BANNER" };
		NewAppStart();
		AdJarCaller.amazon = false;
		AdJarCaller.Setup("pub", "SMART_BANNER", "int", "track", "com.velnevio.advancedplugin.AdJar");
		Assert.Equal(new[] { setup[0], setup[1], setup[2], setup[3], "runAds" }, AdJar.last.calls);

		NewAppStart();
		AdJarCaller.amazon = AdJarCaller.amazon_testing = true;
		AdJarCaller.Setup("pub", "SMART_BANNER", "int", "track", "com.velnevio.advancedplugin.AdJar");
		AdJar jar = AdJar.last;
		Assert.Equal(new[] { setup[0], setup[1], setup[2], setup[3], "setLogAndTest True", "runAds" }, jar.calls);
		// With an ad object already made, Setup creates none and adds no calls, so the record
		// stays at 6.
		AdJarCaller.Setup("other", "BANNER", "other", "other", "com.velnevio.advancedplugin.AdJar");
		Assert.Same(jar, AdJar.last);
		Assert.Equal(6, jar.calls.Count);

		Assert.False(AdJarCaller.isLoaded() || AdJarCaller.isFailed());
		jar.loaded = jar.failed = true;
		Assert.True(AdJarCaller.isLoaded() && AdJarCaller.isFailed());
		jar.calls.Clear();
		AdJarCaller.ShowAds();
		AdJarCaller.HideAds();
		// From a count of 0, three calls to DisplayInterstitialInIntervals put exactly one
		// displayInterstitial in the record.
		AdJarCaller.count = 0;
		for (int i = 0; i < 3; i++)
			AdJarCaller.DisplayInterstitialInIntervals();
		AdJarCaller.analyticsSendScreen("menu");
		AdJarCaller.analyticsSendEvent("race", "won", "track1", 42);
		Assert.Equal(new[] { "showAd", "hideAd", "displayInterstitial", "analyticsSendScreen menu", "analyticsSendEvent race won track1 42" }, jar.calls);
	}

	[Fact]
	public void OffAndroidTheCallsReachNothing()
	{
		AdJarCaller.Setup("pub", "SMART_BANNER", "int", "track", "com.velnevio.advancedplugin.AdJar");
		AdJar jar = AdJar.last;
		AdvancedPlugin.init();
		Application.platform = RuntimePlatform.LinuxPlayer;
		Admob.interstitial_loaded = Analytics.opt_out = jar.loaded = true;
		int options = AdvancedActivity.optionsShown, jarCalls = jar.calls.Count;

		AdvancedPlugin.ShowAds();
		AdvancedPlugin.LoadInterstitial();
		AdvancedPlugin.DisplayInterstitial();
		AdvancedPlugin.analyticsSendScreen("off");
		AdvancedPlugin.displayOptions();
		AdJarCaller.ShowAds();
		AdJarCaller.DisplayInterstitial();
		AdJarCaller.analyticsSendScreen("off");
		Add<AdSetID>("Ads");
		Application.PlayFrame(0.05f);
		// Off Android, AdSetID moves to the start level on the first frame, with no load or
		// display.
		Assert.Equal("start", Application.loadedLevelName);
		Assert.Equal(0, Admob.bannerCalls + Admob.loads + Admob.displays);
		Assert.NotEqual("off", Analytics.screen);
		Assert.Equal(options, AdvancedActivity.optionsShown);
		Assert.Equal(jarCalls, jar.calls.Count);
		Assert.False(AdvancedPlugin.isLoaded() || AdvancedPlugin.isOptOut() || AdJarCaller.isLoaded());
		Analytics.opt_out = false;
	}
}
