/*
 * Tests the slide components by adding them to the scene, sending them messages by name, stepping
 * frames with Play and checking positions to three decimal places. Most tests also check that an
 * axis the component does not move stays where it started.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class TweenTests : SceneTest
{
	// Records the messages that LoadinTween sends its target when a slide ends.
	class Recorder : MonoBehaviour
	{
		/// <summary>
		/// Replies are added in the order they arrive, so the index of a reply matches the loop
		/// step that sent the event.
		/// </summary>
		public List<string> received = new List<string>();
		void OnLoadingComplete() { received.Add("OnLoadingComplete"); }
		void OnLoadingBack() { received.Add("OnLoadingBack"); }
		void OnLoadingReload() { received.Add("OnLoadingReload"); }
	}

	[Fact]
	public void TweenerSlidesThePanelOnItsEvents()
	{
		Tweener panel = Add<Tweener>("Panel");
		panel.transform.position = new Vector3(1, 2, 0);
		panel.shown = true;
		panel.showOn = new[] { "OnGameWon", "OnBack" };
		// One frame moves the panel from x 1 to -9, ten units from where it started, before any
		// event is sent.
		Application.PlayFrame(0.05f);
		Assert.Equal(-9, panel.transform.position.x);

		// Each step sends its event (a null only waits), plays 30 frames and expects the x at the
		// same index. OnLoading leaves the panel at -9, OnGameWon brings it to 1 and OnBack
		// returns it to -9.
		string[] events = { null, "OnLoading", "OnLoading", "OnGameWon", "OnGameWon", "OnBack" };
		float[] xs = { 1, -9, -9, 1, 1, -9 };
		for (int i = 0; i < events.Length; i++)
		{
			if (events[i] != null)
				panel.gameObject.SendMessage(events[i]);
			Play(30);
			Assert.Equal(xs[i], panel.transform.position.x, 3);
		}
		Assert.Equal(2, panel.transform.position.y);
	}

	[Fact]
	public void PanelsOnAnotherAxisSlideBackIntoPlace()
	{
		Tweener panel = Add<Tweener>("Panel");
		panel.axis = "y";
		panel.shown = true;
		LoadinTween loading = Add<LoadinTween>("Loading");
		loading.moveIn = 5;
		loading.axis = "z";
		Application.PlayFrame(0.05f);
		loading.gameObject.SendMessage("OnLoading");
		Play(30);

		// After the slide, each panel is back at zero on its own axis and has not moved on x.
		Assert.Equal(0, panel.transform.position.x);
		Assert.Equal(0, panel.transform.position.y, 3);
		Assert.Equal(0, loading.transform.position.x);
		Assert.Equal(0, loading.transform.position.z, 3);
	}

	[Fact]
	public void LoadinTweenSlidesAfterItsDelayAndCallsItsTargetBack()
	{
		LoadinTween loading = Add<LoadinTween>("Loading");
		loading.moveIn = 5;
		loading.delay = 0.5f;
		loading.axis = "x";
		Recorder target = Add<Recorder>("Target");
		loading.target = target.gameObject;
		Application.PlayFrame(0.05f);

		string[] events = { "OnLoading", "OnBack", "OnReload" };
		string[] replies = { "OnLoadingComplete", "OnLoadingBack", "OnLoadingReload" };
		for (int i = 0; i < 3; i++)
		{
			loading.gameObject.SendMessage(events[i]);
			// After 9 frames, x still holds its previous stop (-5 on step 0) and no reply has been
			// recorded. After 25 more frames it has moved 5, and that event's reply is recorded.
			Play(9);
			Assert.Equal(5 * i - 5, loading.transform.position.x, 3);
			Assert.Equal(i, target.received.Count);
			Play(25);
			Assert.Equal(5 * i, loading.transform.position.x, 3);
			Assert.Equal(replies[i], target.received[i]);
		}
	}

	[Fact]
	public void TweenObjectMovesItsObjectOnEveryClick()
	{
		TweenObject button = Add<TweenObject>("Button");
		button.obj = new GameObject("Box");
		button.axis = "y";
		button.move = 3;
		// The clicks add up: each one moves the box 3 along y, so it ends at 6.
		button.gameObject.SendMessage("OnMouseUp");
		button.gameObject.SendMessage("OnMouseUp");
		Play(30);

		Assert.Equal(6, button.obj.transform.position.y, 3);
		Assert.Equal(0, button.obj.transform.position.x);
	}
}
