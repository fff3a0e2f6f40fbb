/*
 * Applies the same unlock check to a GUITexture: the number comes from a child GUIText, s1 or s2
 * becomes the texture, and a click on an unlocked level saves it as current_level.
 */
using UnityEngine;

public class LevelClickGUI : MonoBehaviour {
	private GUIText tm;
	public Texture s1;
	public Texture s2;
	private bool active;
	private int number = 1,unlocked=1;
	
	// Use this for initialization
	void Start () {
		tm = gameObject.GetComponentInChildren<GUIText>();
		number = System.Convert.ToInt32(tm.text);
		
		if(PlayerPrefs.GetInt("unlocked")>0){
			unlocked=PlayerPrefs.GetInt("unlocked");
		}else{
			PlayerPrefs.SetInt("unlocked",unlocked);
		}
		
		if(unlocked >= number){ active = true;}
		
		if(active){ 
			gameObject.GetComponent<GUITexture>().texture=s1;
		}else{
			gameObject.GetComponent<GUITexture>().texture=s2;
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnMouseUp() {
		if(active){ 
			PlayerPrefs.SetInt("current_level",number);
		}
	}
}
