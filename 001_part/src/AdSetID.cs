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
		// opens either way.
		if (AdvancedPlugin.isLoaded() || AdvancedPlugin.isFailed())
		{
			AdvancedPlugin.DisplayInterstitial();
			Application.LoadLevel("start");
		}
	}
}
