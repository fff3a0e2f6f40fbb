// Plays the engine's part: builds scenes from the project's components, plays frames, and sends
// the clicks and game events that a player and the game would send.
using System;
using System.Collections.Generic;
using com.velnevio.advancedplugin;
using UnityEngine;

Application.platform = RuntimePlatform.Android;
// Holds only the objects made by Create. Broadcast and the Find lookups below see just these, so
// labels, padlocks, stars and the race objects get no broadcast.
List<GameObject> objects = new List<GameObject>();
GameObject Create(string name) { GameObject go = new GameObject(name); objects.Add(go); return go; }
void Broadcast(string message) { Console.WriteLine("> " + message); foreach (GameObject go in objects) go.SendMessage(message); }
// A click is the OnMouseUp message, sent to every component of that one object.
void Click(GameObject go) { Console.WriteLine("> click on " + go.name); go.SendMessage("OnMouseUp"); }
// Each frame is 0.05 seconds, so Play(20) is one second of game time.
void Play(int frames) { for (int i = 0; i < frames; i++) Application.PlayFrame(0.05f); }
GameObject Labelled(string name, string label)
{
	// The label child gets both a TextMesh and a GUIText with the same text, so a button script
	// can read its level number from either.
	GameObject button = Create(name), text = new GameObject(name + " label");
	text.transform.parent = button.transform;
	text.AddComponent<TextMesh>().text = label;
	text.AddComponent<GUIText>().text = label;
	return button;
}

// 1. The loading level waits for the ad network, which answers on the fifth frame.
Application.LoadLevel("loading");
Create("Ads").AddComponent<AdSetID>();
// Runs until AdSetID leaves the loading level, which the tests show happens, with one interstitial
// shown, after the network answers. Here interstitial_loaded is false on frames 1 to 4 and true
// from frame 5.
for (int frame = 1; Application.loadedLevelName == "loading"; frame++)
{
	Admob.interstitial_loaded = frame >= 5;
	Application.PlayFrame(0.05f);
	Console.WriteLine("frame " + frame + ": level " + Application.loadedLevelName + ", interstitials shown " + Admob.displays);
}

// 2. The start level, with progress saved beforehand: level 2 unlocked, level 1 won with 3 stars.
objects.Clear();
// The level change that ended the loop emptied the engine's scene, and clearing objects keeps the
// old Ads object out of later broadcasts.
PlayerPrefs.SetInt("unlocked", 2);
PlayerPrefs.SetInt("stars1", 3);
// Level 1's record text shows this as mm:ss.ff: 83.47 is 8347 hundredths, which gives 01:23.47.
PlayerPrefs.SetFloat("record1", 83.47f);
Create("Report").AddComponent<ReportScreen>();
Create("Banner").AddComponent<Ad_Control>().showOn = new[] { "OnGUIStart" };
Create("Menu").AddComponent<HideAds>();
Create("Interval").AddComponent<IntervalInterstitial>();
Tweener panel = Create("Panel").AddComponent<Tweener>();
panel.showOn = new[] { "OnGUIStart" };
LoadinTween loading = Create("Loading").AddComponent<LoadinTween>();
loading.moveIn = 5;
loading.axis = "x";
LevelButton level1 = Labelled("Level 1", "1").AddComponent<LevelButton>();
// tm is taken before the next line adds a GUIText to the button itself. GetComponentsInChildren
// lists the object's own components first, so after that [0] would be ti, not the label.
level1.tm = level1.GetComponentsInChildren<GUIText>()[0];
level1.ti = level1.gameObject.AddComponent<GUIText>();
level1.padlock = new GameObject("Padlock");
level1.star1 = new GameObject("Star1");
level1.star2 = new GameObject("Star2");
level1.star3 = new GameObject("Star3");
LevelClick level2 = Labelled("Level 2", "2").AddComponent<LevelClick>();
level2.gameObject.AddComponent<SpriteRenderer>();
// Only s1 is set. Level 2 is unlocked, so its renderer takes s1 and prints open; level 3 is
// locked, so its texture is not s1 and it prints locked.
level2.s1 = new Sprite();
LevelClickGUI level3 = Labelled("Level 3", "3").AddComponent<LevelClickGUI>();
level3.gameObject.AddComponent<GUITexture>();
level3.s1 = new Texture();
Create("Share").AddComponent<SendEvent>().event_name = "share";
Create("Options").AddComponent<CallOptions>();
Play(1);
Console.WriteLine("screen reported: " + Analytics.screen + ", banner shown: " + Admob.banner);
Console.WriteLine("Level 1: padlock " + level1.padlock.activeSelf + ", stars " + level1.star1.activeSelf + " " + level1.star2.activeSelf + " " + level1.star3.activeSelf + ", record " + level1.ti.text);
Console.WriteLine("Level 2: " + (level2.GetComponent<SpriteRenderer>().sprite == level2.s1 ? "open" : "locked"));
Console.WriteLine("Level 3: " + (level3.GetComponent<GUITexture>().texture == level3.s1 ? "open" : "locked"));
Broadcast("OnGUIStart");
Play(30);
Console.WriteLine("banner shown: " + Admob.banner + ", panel at " + panel.transform.position);
// Level 3 is locked, so current_level stays at its unsaved 0; the click on the unlocked level 2
// then sets it to 2.
Click(level3.gameObject);
Console.WriteLine("current_level " + PlayerPrefs.GetInt("current_level"));
Click(level2.gameObject);
Console.WriteLine("current_level " + PlayerPrefs.GetInt("current_level"));
Click(objects.Find(go => go.name == "Share"));
Console.WriteLine("last event: " + string.Join(", ", Analytics.lastEvent));
Click(objects.Find(go => go.name == "Options"));
Broadcast("OnLoading");
Play(30);
Console.WriteLine("banner shown: " + Admob.banner + ", panel at " + panel.transform.position + ", loading screen at " + loading.transform.position);

// 3. A car drives round a closed path of five nodes.
Application.LoadLevel("race");
// LoadLevel emptied the scene, and no broadcast follows, so the old objects list plays no further
// part.
GameObject path = new GameObject("Path");
path.AddComponent<Path>();
float[] xs = { 0, 20, 30, 20, 0 }, zs = { 0, 0, 15, 30, 20 };
for (int i = 0; i < xs.Length; i++)
{
	Transform node = new GameObject("Node " + i).transform;
	node.position = new Vector3(xs[i], 0, zs[i]);
	node.parent = path.transform;
}
GameObject car = new GameObject("Car");
car.transform.position = new Vector3(10, 0, 0);
PathFollow follow = car.AddComponent<PathFollow>();
// Index 0 is Path's own Transform, because an object's own components come before its children's;
// index 1 is Node 0.
follow.startPathNode = path.transform.GetComponentsInChildren<Transform>()[1];
follow.nextNodeMarker = new GameObject("Marker").transform;
MoveToObject drive = car.AddComponent<MoveToObject>();
// The car steers toward the marker that PathFollow moves along the nodes.
drive.objectToMoveTowards = follow.nextNodeMarker;
drive.speed = 8;
drive.turnSpeed = 4;
for (int second = 1; second <= 16; second++)
{
	Play(20);
	Console.WriteLine("second " + second + ": car at " + car.transform.position + ", node " + follow.currentNode + ", marker at " + follow.nextNodeMarker.position);
}
