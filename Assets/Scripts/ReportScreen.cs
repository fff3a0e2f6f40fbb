using UnityEngine;

public class ReportScreen : MonoBehaviour
{
	// Use this for initialization
	void Start ()
	{
		// Reports the name of the level that is loaded when this object starts.
		AdvancedPlugin.analyticsSendScreen(Application.loadedLevelName);
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
}
