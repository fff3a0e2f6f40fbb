/*
 * Holds a public race_laps value, zero unless set on the component.
 */
using UnityEngine;

public class LevelData : MonoBehaviour {
	public int race_laps = 0;
}
