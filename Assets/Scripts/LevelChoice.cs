using UnityEngine;

/// <summary>
/// Empty component with no behaviour; placeholder kept for scene references.
/// </summary>
public class LevelChoice : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
