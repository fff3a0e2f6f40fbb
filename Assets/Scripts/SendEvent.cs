/*
 * Reports event_name as an analytics event on each released click.
 */
using UnityEngine;

public class SendEvent : MonoBehaviour
{
	public string event_name;

	public void OnMouseUp()
	{
		AdvancedPlugin.analyticsSendEvent(event_name);
	}
}
