using UnityEngine;

public class LoadinTween : MonoBehaviour {
	public float delay;
	public float moveIn;
	public string axis;
	public GameObject target;
	// Use this for initialization
	void Start () {
		// Starts offset by moveIn on axis so the tween below moves it back.
		gameObject.transform.position -= new Vector3(axis=="x"?moveIn:0, axis=="y"?moveIn:0, axis=="z"?moveIn:0);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnLoading(){
		// After the slide, target receives OnLoadingComplete; each handler below differs only in
		// this callback name.
		iTween.MoveBy(gameObject, iTween.Hash(axis, moveIn, "easeType", "easeInOutExpo", "loopType", "none",  "delay", delay,"onComplete","OnLoadingComplete","onCompleteTarget",target));
	}
	void OnBack(){
		iTween.MoveBy(gameObject, iTween.Hash(axis, moveIn, "easeType", "easeInOutExpo", "loopType", "none", "delay", delay,"onComplete","OnLoadingBack","onCompleteTarget",target));
	}
	void OnReload(){
		iTween.MoveBy(gameObject, iTween.Hash(axis, moveIn, "easeType", "easeInOutExpo", "loopType", "none", "delay", delay , "onComplete","OnLoadingReload","onCompleteTarget",target));
	}
}
