using UnityEngine;

/// <summary>
/// Hides the banner when its screen starts.
/// </summary>
public class HideAds : MonoBehaviour
{
	// Use this for initialization
	void Start ()
	{
		AdvancedPlugin.HideAds();
	}
}
