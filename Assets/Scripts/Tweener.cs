/*
 * Slides its object back and forth by move along axis in response to named message methods. Each
 * handler checks whether its own name is in hideOn or showOn and calls Hide or Show, with hideOn
 * winning if the name is in both. shown tracks the current state, so repeated Hide or Show calls
 * do not move the object twice.
 */
using UnityEngine;

public class Tweener : MonoBehaviour {
	public string[] showOn, hideOn = {"OnLoading","OnBack"};
	public bool shown;
	public float delay=0.1f;
	public float move=10;
	public string axis="x";
	// Use this for initialization
	void Start () {
		// Starts offset by move on axis; when shown, Start slides it back into place.
		gameObject.transform.position -= new Vector3(axis=="x"?move:0, axis=="y"?move:0, axis=="z"?move:0);
		if(shown){
			iTween.MoveBy(gameObject, iTween.Hash(axis, move, "easeType", "easeInOutExpo", "loopType", "none", "delay", delay));
		}
	}
	
	// Update is called once per frame
	void Update () {
	}
	void Hide(){
		// Moving by -move undoes Show's +move, so the object returns to its offset start position.
		if(shown){iTween.MoveBy(gameObject, iTween.Hash(axis, -move, "easeType", "easeInOutExpo", "loopType", "none", "delay", delay));shown=false;}
	}
	
	void Show(){
		if(!shown){iTween.MoveBy(gameObject, iTween.Hash(axis, move, "easeType", "easeInOutExpo", "loopType", "none", "delay", delay));shown=true;}
	}
	
	/// <summary>
	/// Scans the whole list without stopping early; an empty list gives false.
	/// </summary>
	bool IsOnList(string str, string[] list){
		bool ret = false;
		foreach(string a in list){
			if (a.Equals(str)) {ret= true;}
		}
		return ret;
	}
	void OnGUIStart(){
		if(IsOnList("OnGUIStart",hideOn)){ Hide();
		}else if(IsOnList("OnGUIStart",showOn)){ Show(); }
	}
	void OnGameWon(){
		if(IsOnList("OnGameWon",hideOn)){ Hide();
		}else if(IsOnList("OnGameWon",showOn)){ Show(); }
	}
	void OnGameFailed(){
		if(IsOnList("OnGameFailed",hideOn)){ Hide();
		}else if(IsOnList("OnGameFailed",showOn)){ Show(); }
	}
	void OnLoading(){
		if(IsOnList("OnLoading",hideOn)){ Hide();
		}else if(IsOnList("OnLoading",showOn)){ Show(); }
	}
	void OnBack(){
		if(IsOnList("OnBack",hideOn)){ Hide();
		}else if(IsOnList("OnBack",showOn)){ Show(); }
	}
	void OnStartRace(){
		if(IsOnList("OnStartRace",hideOn)){ Hide();
		}else if(IsOnList("OnStartRace",showOn)){ Show(); }
	}
}
