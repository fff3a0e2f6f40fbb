using com.velnevio.advancedplugin;
using UnityEngine;
using Xunit;

// The stand-in engine runs one scene at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts on Android with an empty scene, no saved progress and no ad network answer.
public abstract class SceneTest
{
	protected SceneTest()
	{
		Application.platform = RuntimePlatform.Android;
		Application.LoadLevel("test");
		PlayerPrefs.DeleteAll();
		AdvancedPlugin.count = 0;
		Admob.interstitial_interval = 2;
		Admob.interstitial_loaded = Admob.interstitial_failed = Admob.banner = false;
		Admob.bannerCalls = Admob.loads = Admob.displays = 0;
	}

	protected static T Add<T>(string name) where T : Component, new()
	{
		return new GameObject(name).AddComponent<T>();
	}

	// Plays frames of 0.05 seconds.
	protected static void Play(int frames)
	{
		for (int i = 0; i < frames; i++)
			Application.PlayFrame(0.05f);
	}
}
