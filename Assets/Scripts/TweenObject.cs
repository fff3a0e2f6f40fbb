/*
 * On mouse release, eases obj by move along axis after delay seconds via iTween.
 */
using UnityEngine;

public class TweenObject : MonoBehaviour {
	public GameObject obj;
	public float delay=0.1f;
	public float move=10;
	public string axis="x";
	void OnMouseUp(){
		iTween.MoveBy(obj, iTween.Hash(axis, move, "easeType", "easeInOutExpo", "loopType", "none", "delay", delay));
	}
}
