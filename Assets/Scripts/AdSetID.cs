using UnityEngine;

public class AdSetID : MonoBehaviour
{
	void Start()
	{
		AdvancedPlugin.init();
	}

	void Update()
	{
		// Polled every frame until the interstitial either loads or fails, so the start level
		// opens either way; off Android no interstitial comes, so it opens at once.
		if (Application.platform != RuntimePlatform.Android || AdvancedPlugin.isLoaded() || AdvancedPlugin.isFailed())
		{
			AdvancedPlugin.DisplayInterstitial();
			Application.LoadLevel("start");
		}
	}
}
