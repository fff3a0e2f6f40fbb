/*
 * Preloads an interstitial at start if one is due, and counts or shows it on OnLoading.
 */
using UnityEngine;

public class IntervalInterstitial : MonoBehaviour
{
	void Start()
	{
		AdvancedPlugin.LoadInterstitialInIntervals();
	}
		
	void Update()
	{
		
	}

	void OnLoading()
	{
		AdvancedPlugin.DisplayInterstitialInIntervals();
	}
}
