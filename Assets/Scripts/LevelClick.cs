/*
 * Level tile for a sprite menu: parses its number from the child TextMesh, shows s1 if the saved
 * unlocked count reaches it and s2 if not, and on click saves an unlocked number as current_level.
 */
using UnityEngine;

public class LevelClick : MonoBehaviour {
	private TextMesh tm;
	private SpriteRenderer sr;
	public Sprite s1;
	public Sprite s2;
	private bool active;
	private int number = 1,unlocked=1;
	
	// Use this for initialization
	void Start () {
		tm = gameObject.GetComponentInChildren<TextMesh>();
		number = System.Convert.ToInt32(tm.text);
		sr=GetComponent<SpriteRenderer>();
		sr.sprite = s1;
		
		if(PlayerPrefs.GetInt("unlocked")>0){
			unlocked=PlayerPrefs.GetInt("unlocked");
		}else{
			PlayerPrefs.SetInt("unlocked",unlocked);
		}
		
		
		if(unlocked >= number){ active = true;}
		
		if(active){ 
			sr.sprite = s1;
		}else{
			sr.sprite = s2;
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
