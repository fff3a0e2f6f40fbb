/*
 * Shows one level button's lock, stars and best time from PlayerPrefs, keyed by the number in the
 * tm label, and on click stores that number as current_level if the level is unlocked.
 */
using UnityEngine;

public class LevelButton : MonoBehaviour {
	public GUIText tm, ti;
	public GameObject padlock, star1, star2, star3;
	private bool active;
	private int number = 1,unlocked=1;
	
	// Use this for initialization
	void Start () {
		number = System.Convert.ToInt32(tm.text);
		
		// A missing or non-positive value falls back to 1 and is saved, so level 1 always opens;
		// with 3 saved, levels 1 to 3 open.
		if(PlayerPrefs.GetInt("unlocked")>0){
			unlocked=PlayerPrefs.GetInt("unlocked");
		}else{
			PlayerPrefs.SetInt("unlocked",unlocked);
		}
		if(unlocked >= number){ active = true;}
		
		if(active){ 
			padlock.SetActive(false);
		}else{
			padlock.SetActive(true);
		}
		int stars_game = PlayerPrefs.GetInt("stars"+number.ToString());
		
		// Counts outside 0 to 3 leave the stars unchanged.
		if(stars_game == 0){
			star1.SetActive(false);
			star2.SetActive(false);
			star3.SetActive(false);
		}
		if(stars_game == 1){
			star1.SetActive(true);
			star2.SetActive(false);
			star3.SetActive(false);
		}
		if(stars_game == 2){
			star1.SetActive(true);
			star2.SetActive(true);
			star3.SetActive(false);
		}
		if(stars_game == 3){
			star1.SetActive(true);
			star2.SetActive(true);
			star3.SetActive(true);
		}
		ti.text = HelperTools.timeString2(PlayerPrefs.GetFloat("record"+number.ToString()));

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
