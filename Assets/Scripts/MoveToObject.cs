/*
 * Turns toward the target and moves along its own forward axis each frame, so it curves in rather
 * than heading straight.
 */
using UnityEngine;

public class MoveToObject : MonoBehaviour
{
	public Transform objectToMoveTowards;

	public float speed;
	public float turnSpeed;

	void Update()
	{
		float ts = Mathf.Clamp01(turnSpeed * Time.deltaTime);
		transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.LookRotation(objectToMoveTowards.position - transform.position), ts);

		// The step is capped at one unit per frame: speed 100 at 60 fps gives 1.67, which is cut
		// to 1.
		float s = Mathf.Clamp01(speed * Time.deltaTime);
		transform.position += transform.forward * s;


		Debug.DrawLine(transform.position, objectToMoveTowards.position, Color.cyan);
	}
}
