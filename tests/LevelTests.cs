/*
 * Checks the level-select scripts against saved progress in PlayerPrefs. LevelClick and
 * LevelClickGUI pick an open or locked picture, and LevelButton sets a padlock, stars and a record
 * time, all on their first frame; a click sets current_level only for an unlocked level. Each
 * button carries a child label with its level number in both TextMesh and GUIText, and each test
 * starts from empty PlayerPrefs.
 */
using UnityEngine;
using Xunit;

public class LevelTests : SceneTest
{
	static T Labelled<T>(string label) where T : Component, new()
	{
		T button = Add<T>("Level" + label);
		GameObject text = new GameObject("Label");
		text.transform.parent = button.transform;
		text.AddComponent<TextMesh>().text = label;
		text.AddComponent<GUIText>().text = label;
		return button;
	}

	[Fact]
	public void LevelClickButtonsOpenUpToTheUnlockedLevel()
	{
		// With level 2 unlocked, the buttons for levels 2 and 3 split into one open and one
		// locked. current_level starts at 1 so that a click that changes nothing can be seen.
		PlayerPrefs.SetInt("unlocked", 2);
		PlayerPrefs.SetInt("current_level", 1);
		Sprite open = new Sprite(), locked = new Sprite();
		Texture openTexture = new Texture(), lockedTexture = new Texture();
		LevelClick[] sprites = new LevelClick[2];
		LevelClickGUI[] guis = new LevelClickGUI[2];
		for (int i = 0; i < 2; i++)
		{
			sprites[i] = Labelled<LevelClick>((i + 2).ToString());
			sprites[i].gameObject.AddComponent<SpriteRenderer>();
			sprites[i].s1 = open;
			sprites[i].s2 = locked;
			guis[i] = Labelled<LevelClickGUI>((i + 2).ToString());
			guis[i].gameObject.AddComponent<GUITexture>();
			guis[i].s1 = openTexture;
			guis[i].s2 = lockedTexture;
		}
		Application.PlayFrame(0.05f);

		Assert.Same(open, sprites[0].GetComponent<SpriteRenderer>().sprite);
		Assert.Same(locked, sprites[1].GetComponent<SpriteRenderer>().sprite);
		Assert.Same(openTexture, guis[0].GetComponent<GUITexture>().texture);
		Assert.Same(lockedTexture, guis[1].GetComponent<GUITexture>().texture);
		// Clicks on the locked level 3 buttons leave current_level at 1.
		sprites[1].gameObject.SendMessage("OnMouseUp");
		guis[1].gameObject.SendMessage("OnMouseUp");
		Assert.Equal(1, PlayerPrefs.GetInt("current_level"));
		sprites[0].gameObject.SendMessage("OnMouseUp");
		Assert.Equal(2, PlayerPrefs.GetInt("current_level"));
		// Setting it back to 1 lets the GUI button's click show its own effect.
		PlayerPrefs.SetInt("current_level", 1);
		guis[0].gameObject.SendMessage("OnMouseUp");
		Assert.Equal(2, PlayerPrefs.GetInt("current_level"));
	}

	[Fact]
	public void NothingSavedUnlocksLevelOne()
	{
		LevelClickGUI one = Labelled<LevelClickGUI>("1");
		one.gameObject.AddComponent<GUITexture>();
		Application.PlayFrame(0.05f);

		// Nothing was saved, yet unlocked reads 1 after the first frame, so the button's start
		// wrote it and the click on level 1 is accepted.
		Assert.Equal(1, PlayerPrefs.GetInt("unlocked"));
		one.gameObject.SendMessage("OnMouseUp");
		Assert.Equal(1, PlayerPrefs.GetInt("current_level"));
	}

	[Fact]
	public void LevelButtonShowsPadlockStarsAndRecord()
	{
		PlayerPrefs.SetInt("unlocked", 2);
		PlayerPrefs.SetInt("stars1", 2);
		PlayerPrefs.SetFloat("record1", 65.3f);
		LevelButton[] buttons = new LevelButton[2];
		for (int i = 0; i < 2; i++)
		{
			buttons[i] = Labelled<LevelButton>(i == 0 ? "1" : "3");
			// tm is taken before ti is added, because GetComponentsInChildren lists the button's
			// own components first; after that, [0] would be ti rather than the label.
			buttons[i].tm = buttons[i].GetComponentsInChildren<GUIText>()[0];
			buttons[i].ti = buttons[i].gameObject.AddComponent<GUIText>();
			buttons[i].padlock = new GameObject("Padlock");
			buttons[i].star1 = new GameObject("Star1");
			buttons[i].star2 = new GameObject("Star2");
			buttons[i].star3 = new GameObject("Star3");
		}
		Application.PlayFrame(0.05f);

		LevelButton one = buttons[0], three = buttons[1];
		Assert.False(one.padlock.activeSelf);
		Assert.True(one.star1.activeSelf && one.star2.activeSelf);
		Assert.False(one.star3.activeSelf);
		// 65.3 seconds is 6530 hundredths: 1 minute, 5 seconds and 30 hundredths. Level 3 has no
		// record, so GetFloat gives 0 and it shows 00:00.00.
		Assert.Equal("01:05.30", one.ti.text);
		Assert.True(three.padlock.activeSelf);
		Assert.False(three.star1.activeSelf);
		Assert.Equal("00:00.00", three.ti.text);
		three.gameObject.SendMessage("OnMouseUp");
		// The locked level 3 leaves current_level at its unsaved 0.
		Assert.Equal(0, PlayerPrefs.GetInt("current_level"));
		one.gameObject.SendMessage("OnMouseUp");
		Assert.Equal(1, PlayerPrefs.GetInt("current_level"));
	}
}
