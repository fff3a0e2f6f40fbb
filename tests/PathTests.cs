/*
 * Drives a car with PathFollow and MoveToObject round a square of four nodes for 12 seconds (240
 * frames of 0.05). It checks that Path collects its child nodes in order, that the marker always
 * sits on the current node or halfway to a neighbour, and the order in which the nodes are
 * reached.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class PathTests : SceneTest
{
	[Fact]
	public void CarDrivesRoundTheClosedPath()
	{
		Path path = Add<Path>("Path");
		Transform[] nodes = new Transform[4];
		float[] xs = { 0, 10, 10, 0 }, zs = { 0, 0, 10, 10 };
		for (int i = 0; i < 4; i++)
		{
			nodes[i] = new GameObject("Node" + i).transform;
			nodes[i].position = new Vector3(xs[i], 0, zs[i]);
			nodes[i].parent = path.transform;
		}
		GameObject car = new GameObject("Car");
		// The car starts halfway between node 0 and node 1.
		car.transform.position = new Vector3(5, 0, 0);
		PathFollow follow = car.AddComponent<PathFollow>();
		follow.startPathNode = nodes[0];
		follow.nextNodeMarker = new GameObject("Marker").transform;
		MoveToObject drive = car.AddComponent<MoveToObject>();
		drive.objectToMoveTowards = follow.nextNodeMarker;
		drive.speed = 5;
		drive.turnSpeed = 5;

		List<int> visited = new List<int> { 0 };
		for (int frame = 0; frame < 240; frame++)
		{
			Application.PlayFrame(0.05f);
			int n = follow.currentNode;
			if (n != visited[visited.Count - 1])
				visited.Add(n);
			Vector3 marker = follow.nextNodeMarker.position;
			Vector3 node = nodes[n].position;
			// (n + 3) % 4 is the previous node, so this accepts the midpoint on either side of the
			// current node.
			Assert.True((marker - node).magnitude < 1e-4f
				|| (marker - (node + nodes[(n + 1) % 4].position) / 2).magnitude < 1e-4f
				|| (marker - (node + nodes[(n + 3) % 4].position) / 2).magnitude < 1e-4f);
		}

		Assert.Equal(nodes, path.nodes);
		// The nodes are reached in falling index order, wrapping from 0 to 3.
		Assert.Equal(new[] { 0, 3, 2, 1, 0, 3 }, visited.GetRange(0, 6));
	}
}
