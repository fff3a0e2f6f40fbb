/*
 * Opens the plugin's options screen when a mouse click on this object is released.
 */
using UnityEngine;

public class CallOptions : MonoBehaviour
{
	public void OnMouseUp()
	{
		AdvancedPlugin.displayOptions();
	}
}
