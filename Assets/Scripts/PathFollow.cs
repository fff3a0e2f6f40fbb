/*
 * Tracks which segment of the looped Path this object is on and places nextNodeMarker to show
 * where it is heading. Start finds the object named "Path" and the index of the start node. Each
 * Update projects the position onto the current segment and moves currentNode one step forward or
 * back when the projection leaves that segment.
 */
using UnityEngine;

public class PathFollow : MonoBehaviour
{
	public Path path;
	public Transform startPathNode;

	public Transform nextNodeMarker;

	public int currentNode;

	void Start ()
	{
		path = GameObject.Find("Path").GetComponent<Path>();
		for (int i = 0; i < path.nodes.Length; i++)
		{
			if (startPathNode == path.nodes[i])
			{
				currentNode = i;
				break;
			}
		}

		if (!nextNodeMarker)
			nextNodeMarker = new GameObject().transform;
	}

	/// <summary>
	/// dot is the distance along the segment from curr to this object's projected position, so a
	/// value from 0 to distance lies beside the segment. An index one past either end wraps around.
	/// </summary>
	void MeasureSegment(int nodeIndex, out float distance, out float dot, bool primary)
	{
		if (nodeIndex >= path.nodes.Length)
			nodeIndex = 0;
		if (nodeIndex < 0)
			nodeIndex = path.nodes.Length - 1;

		Transform curr = path.nodes[nodeIndex];
		Transform next = path.nodes[(nodeIndex + 1) % path.nodes.Length];

		Vector3 currToNext = next.position - curr.position; 
		distance = currToNext.magnitude;
		Vector3 dirFromCurrToNext = currToNext / distance;

		dot = Vector3.Dot(dirFromCurrToNext, transform.position - curr.position);

		if (primary)
		{
			Debug.DrawLine(curr.position, next.position, Color.yellow);
			Debug.DrawLine(curr.position + dot * dirFromCurrToNext, transform.position, Color.red);
		}
		else
		{
			Debug.DrawLine(curr.position, next.position, Color.grey);
			Debug.DrawLine(curr.position + dot * dirFromCurrToNext, transform.position, Color.grey);
		}
	}
	
	void Update ()	
	{
		float distance, dot;
		MeasureSegment(currentNode, out distance, out dot, true);

		// For a segment from (0,0,0) to (10,0,0) and a position of (12,0,3), dot is 12 and
		// distance is 10, so the next segment is checked.
		if (dot > distance)
		{
			MeasureSegment(currentNode + 1, out distance, out dot, false);
			if (dot >= 0)
			{
				currentNode = currentNode + 1;
				if (currentNode >= path.nodes.Length)
					currentNode = 0;
				nextNodeMarker.position = path.nodes[currentNode].position;
			}
			else
			{
				int i = currentNode + 1;
				if (i >= path.nodes.Length)
					i = 0;
				// When the position is past the current segment but before the next one begins,
				// the index stays and the marker goes to the middle of the current segment.
				nextNodeMarker.position = (path.nodes[currentNode].position + path.nodes[i].position) / 2.0f;
			}
		}
		else if (dot < 0)
		{
			MeasureSegment(currentNode - 1, out distance, out dot, false);
			if (dot <= distance)
			{
				currentNode = currentNode - 1;
				if (currentNode < 0)
					currentNode = path.nodes.Length - 1;
				nextNodeMarker.position = path.nodes[currentNode].position;
			}
			else
			{
				int i = currentNode - 1;
				if (i < 0)
					i = path.nodes.Length - 1;
				nextNodeMarker.position = (path.nodes[currentNode].position + path.nodes[i].position) / 2.0f;
			}
		}
		else
		{
			nextNodeMarker.position = path.nodes[currentNode].position;
		}
	}
}
