/*
 * Shows or hides the banner in response to named events: each On... method looks up its own name,
 * hiding if it is in hideOn and otherwise showing if it is in showOn. The shown flag sets the
 * starting state in Start and then tracks the current one, so Hide and Show only call the plugin
 * on a real change.
 */
using UnityEngine;

public class Ad_Control : MonoBehaviour
{
	public string[] hideOn = {"OnLoading", "OnBack"};
	public string[] showOn;

	public bool shown;

	// Use this for initialization
	void Start ()
	{
		if (shown)
			AdvancedPlugin.ShowAds();
		else
			AdvancedPlugin.HideAds();
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}

	void Hide()
	{
		if (shown)
		{
			AdvancedPlugin.HideAds();
			shown = false;
		}
	}

	void Show()
	{
		if (!shown)
		{
			AdvancedPlugin.ShowAds();
			shown = true;
		}
	}

	/// <summary>
	/// Returns true if any entry equals str exactly; an empty list gives false.
	/// </summary>
	bool IsOnList(string str, string[] list)
	{
		bool found = false;
		foreach (string s in list)
		{
			if (s.Equals(str))
				found = true;
		}
		return found;
	}

	void OnGUIStart()
	{
		// hideOn is checked first, so a name in both lists hides the banner, and a name in neither
		// leaves it as it is.
		if (IsOnList("OnGUIStart", hideOn))
			Hide();
		else if (IsOnList("OnGUIStart", showOn))
			Show();
	}

	void OnGameWon()
	{
		if (IsOnList("OnGameWon", hideOn))
			Hide();
		else if (IsOnList("OnGameWon", showOn))
			Show();
	}

	void OnGameFailed()
	{
		if (IsOnList("OnGameFailed", hideOn))
			Hide();
		else if (IsOnList("OnGameFailed", showOn))
			Show();
	}

	void OnLoading()
	{
		if (IsOnList("OnLoading", hideOn))
			Hide();
		else if (IsOnList("OnLoading", showOn))
			Show();
	}

	void OnBack()
	{
		if (IsOnList("OnBack", hideOn))
			Hide();
		else if (IsOnList("OnBack", showOn))
			Show();
	}

	void OnStartRace()
	{
		if (IsOnList("OnStartRace", hideOn))
			Hide();
		else if (IsOnList("OnStartRace", showOn))
			Show();
	}

	void OnRaceFinished()
	{
		if (IsOnList("OnRaceFinished", hideOn))
			Hide();
		else if (IsOnList("OnRaceFinished", showOn))
			Show();
	}

	void OnGameStarted()
	{
		if (IsOnList("OnGameStarted", hideOn))
			Hide();
		else if (IsOnList("OnGameStarted", showOn))
			Show();
	}
}
