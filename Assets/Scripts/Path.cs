/*
 * Collects the child transforms as a closed loop of nodes and draws the loop, also in the editor.
 */
using UnityEngine;

[ExecuteInEditMode]
public class Path : MonoBehaviour
{
	public Transform[] nodes;

	void Start ()
	{
		// The array starts with this object's own transform, and the one-place offset below skips
		// it.
		Transform[] t = GetComponentsInChildren<Transform>();
		nodes = new Transform[t.Length - 1];
		for (int i = 0; i < nodes.Length; i++)
		{
			nodes[i] = t[i + 1];
		}
	}
	
	void Update ()
	{
		for (int i = 0; i < nodes.Length; i++)
			Debug.DrawLine(nodes[i].position - Vector3.down, nodes[(i + 1) % nodes.Length].position - Vector3.down, new Color(1, 1, 1, 0.2f));
	}
}
