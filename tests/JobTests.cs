// One test a job, driving the scenes that example/ builds through the stand-in's frames. The
// engine's state is shared, so the tests stay in this one class, which xunit runs in sequence.
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Xunit;

public class JobTests {

	const string Url = "http://www.1shoppingcart.com/app/?af=AFFILIATE_ID";
	// Points inside the buttons at 1920 x 1080. Open, close and prev share the left rect; info
	// and next the right one; nav and play the top right one.
	static readonly Vector2 Left = new Vector2(100, 500), Right = new Vector2(1800, 500), Corner = new Vector2(1800, 100);
	static readonly Vector2 Exit = new Vector2(960, 60), Buy = new Vector2(960, 1000);

	/// <summary>
	/// A click lasts one frame: Engine.Frame clears GUI.click after OnGUI, and the first button in
	/// draw order whose rect holds the point takes it, so later buttons drawn over the same point
	/// don't fire.
	/// </summary>
	static void Click (Vector2 point) {
		GUI.click = point;
		Engine.Frame();
	}

	static void Wait (int frames) {
		for (int i = 0; i < frames; i++) Engine.Frame();
	}

	/// <summary>
	/// Positions are screen pixels from the bottom-left, not GUI points from the top-left as for
	/// clicks; the touch is gone after this frame.
	/// </summary>
	static void Finger (TouchPhase phase, float x, float y, float dx = 0, float dy = 0) {
		Input.touches = new[] { new Touch { phase = phase, position = new Vector2(x, y), deltaPosition = new Vector2(dx, dy) } };
		Engine.Frame();
	}

	/// <summary>
	/// Frame clears the button and the axes, so the next frame without a Drag sees no movement.
	/// </summary>
	static void Drag (float dx, float dy) {
		Input.mouseButton = true;
		Input.axes["Mouse X"] = dx;
		Input.axes["Mouse Y"] = dy;
		Engine.Frame();
	}

	static GameObject Find (string name) {
		return Engine.objects.Find(o => o.name == name);
	}

	static bool Drawn (string name) {
		return GUI.drawn.Exists(d => d.name == name);
	}

	/// <summary>
	/// Angles are compared modulo 360: expected 0 and actual 359.999 give off 359.999, then
	/// (359.999 + 540) % 360 − 180 = −0.001, which passes. Both values lie in [0, 360), so off +
	/// 540 stays positive and % never sees a negative number.
	/// </summary>
	static void Near (Vector3 expected, Vector3 actual) {
		foreach (float off in new[] { actual.x - expected.x, actual.y - expected.y, actual.z - expected.z })
			Assert.True(Math.Abs((off + 540) % 360 - 180) < 0.01, "expected " + expected + ", got " + actual);
	}

	static void Menu () {
		// Application.openedURL is static and outlives a test, so it is cleared here or an earlier
		// test's URL would satisfy the buy asserts.
		Application.openedURL = null;
		Program.Start();
		Engine.Frame();
	}

	// The viewer, entered from the menu's ENTER button, after its first frame.
	static UI Viewer () {
		Menu();
		// The button only asks for the level; Engine loads it at the end of this frame.
		Click(new Vector2(960, 800));
		// This frame runs the new scene's Start and its first OnGUI, so GUI.drawn holds the
		// viewer's buttons.
		Engine.Frame();
		return Find("Main Camera").GetComponent<UI>();
	}

	// The info book, with page 1 at rest in the centre.
	static UI Info () {
		UI ui = Viewer();
		Click(Right);
		// Thirty frames are enough for a slide to come to rest.
		Wait(30);
		return ui;
	}

	static float X (UI ui, int page) {
		// The field name is built from the page number, so a page with no such field makes
		// GetField return null and this throws.
		return (float)typeof(UI).GetField("infopagesteppg" + page).GetValue(ui);
	}

	static bool Shown (UI ui, int page) {
		return (bool)typeof(UI).GetField("infopage" + page).GetValue(ui);
	}

	// Next (or prev) slides the page shown out to the right (left) while the other one comes in
	// from the left (right), then hides it, leaving the other at rest in the centre.
	static void Turn (UI ui, bool next, int from, int to) {
		Click(next ? Right : Left);
		Engine.Frame();
		float centre = ui.infopagestep2;
		Assert.True(next ? X(ui, from) > centre && X(ui, to) < centre : X(ui, from) < centre && X(ui, to) > centre);
		Wait(30);
		Assert.False(Shown(ui, from));
		Assert.True(Shown(ui, to));
		Assert.Equal(centre, X(ui, to));
	}

	[Fact]
	public void MenuCentresItsBackgroundEntersTheViewerAndOpensTheWeb () {
		Menu();
		Assert.Equal(420, GUI.drawn.Find(d => d.name == "bg").rect.x);
		Click(new Vector2(960, 270));
		Assert.Equal(Url, Application.openedURL);
		// Screen.sleepTimeout is static, so it is reset to show that entering the viewer sets it.
		Screen.sleepTimeout = 0;
		Click(new Vector2(960, 800));
		Engine.Frame();
		Assert.Equal("3-productviewer", Engine.level);
		Assert.Equal(SleepTimeout.NeverSleep, Screen.sleepTimeout);
	}

	[Fact]
	public void LidOpensOnceAPressAndItsCloseSnapsItShut () {
		Viewer();
		Animation lid = Find("Toplid").GetComponent<Animation>();
		Click(Left);
		Assert.True(lid.IsPlaying("open"));
		Engine.Frame();
		Assert.True(Drawn("closebut") && !Drawn("openbut"));
		// A tilted lid makes the snap visible: the close clip carries the cleanclosed event, which
		// CrossFade sends at once to the lid's scripts.
		lid.transform.eulerAngles = new Vector3(30, 0, 0);
		Click(Left);
		Assert.True(lid.IsPlaying("close"));
		// Vector3 has default struct equality, so this needs exact zeros, not Near.
		Assert.Equal(new Vector3(0, 0, 0), lid.transform.eulerAngles);
	}

	[Fact]
	public void InfoTurnsToGuidedModeAndSlidesPageOneToTheCentre () {
		UI ui = Viewer();
		// Touch viewing and an open lid come first, so the asserts show info turning both back.
		Click(Corner);
		Click(Left);
		Click(Right);
		Assert.False(ui.GetComponent<Touchnew>().enabled);
		Assert.True(Find("Product").GetComponent<Animator>().enabled);
		Assert.True(Find("Narration").GetComponent<AudioSource>().isPlaying);
		Assert.True(Find("Toplid").GetComponent<Animation>().IsPlaying("close"));
		Engine.Frame();
		Assert.False(Drawn("info") || Drawn("openbut") || Drawn("nav") || Drawn("play"));
		Assert.True(Drawn("exit") && Drawn("pg1"));
		// On its first frame the page is still off screen, left of the centre.
		Assert.InRange(ui.infopagesteppg1, -Screen.width, 0);
		Wait(30);
		// At 1920 x 1080 this is 960 − 432 = 528.
		Assert.Equal(Screen.width / 2 - Screen.height * 0.40f, ui.infopagesteppg1);
	}

	[Fact]
	public void PagesTurnBothWaysAndWrap () {
		UI ui = Info();
		Turn(ui, true, 1, 2);
		Turn(ui, false, 2, 1);
		// Prev from page 1 wraps to 7, and next from 7 wraps back to 1.
		Turn(ui, false, 1, 7);
		Turn(ui, true, 7, 1);
	}

	[Fact]
	public void ExitGoesBackToTheMenuAndInfoAgainShowsPageOneAlone () {
		UI ui = Info();
		// Leaving on page 7 checks that info starts again at page 1.
		Turn(ui, false, 1, 7);
		Click(Exit);
		Engine.Frame();
		Assert.True(Drawn("info") && Drawn("openbut") && Drawn("nav"));
		Assert.False(Drawn("exit"));
		Click(Right);
		Wait(30);
		Assert.True(Drawn("pg1"));
		Assert.False(Drawn("pg7"));
	}

	[Fact]
	public void NavTurnsToTouchViewingAndPlayTurnsBack () {
		UI ui = Viewer();
		Touchnew touch = ui.GetComponent<Touchnew>();
		Animator animator = Find("Product").GetComponent<Animator>();
		Click(Corner);
		Assert.True(touch.enabled);
		Assert.False(animator.enabled);
		Engine.Frame();
		Assert.True(Drawn("play") && !Drawn("nav"));
		Click(Corner);
		Assert.False(touch.enabled);
		Assert.True(animator.enabled);
	}

	[Fact]
	public void BuyOpensTheAffiliateUrlInTheMenuAndInTheInfoBook () {
		Info();
		Click(Buy);
		Assert.Equal(Url, Application.openedURL);
		Application.openedURL = null;
		Click(Exit);
		// No extra frame is needed: the next click's frame draws the new layout, with the buy
		// button at the same point.
		Click(Buy);
		Assert.Equal(Url, Application.openedURL);
	}

	[Fact]
	public void MouseDragTurnsTheProductAboutTheCameraAxesAndStopsOnRelease () {
		Viewer();
		Click(Corner);
		Transform product = Find("Product").transform;
		Drag(2, 0);
		// The expectations mean five degrees a unit: Mouse X 2 turns −10 about y, shown as 350,
		// and Mouse Y 3 turns 15 about x.
		Near(new Vector3(0, 350, 0), product.eulerAngles);
		Engine.Frame();
		Near(new Vector3(0, 350, 0), product.eulerAngles);
		Drag(0, 3);
		Near(new Vector3(15, 350, 0), product.eulerAngles);
	}

	[Fact]
	public void MouseDragWithNoMainCameraLogsAndLeavesTheProductStill () {
		UI ui = Viewer();
		// Camera.main only looks at objects tagged MainCamera, so it now finds no camera.
		ui.gameObject.tag = "Untagged";
		Click(Corner);
		TextWriter stderr = Console.Error;
		StringWriter log = new StringWriter();
		// Debug.LogError writes to Console.Error; the writer is restored before the asserts so
		// later output is not caught.
		Console.SetError(log);
		Drag(2, 0);
		Console.SetError(stderr);
		Assert.Contains("No Camera with 'Main Camera' as its tag", log.ToString());
		// Object.Destroy removes a component from its object's list, so a destroyed script reads
		// as null here.
		Assert.Null(ui.GetComponent<Touchnew>());
		Assert.Equal(new Vector3(0, 0, 0), Find("Product").transform.eulerAngles);
	}

	[Fact]
	public void AFingerDragAnywhereTurnsTheProduct () {
		Viewer();
		Transform product = Find("Product").transform;
		// The finger is far from the product, yet its delta turns it as the same mouse drag would.
		Finger(TouchPhase.Moved, 10, 10, 2, 0);
		Near(new Vector3(0, 350, 0), product.eulerAngles);
		Finger(TouchPhase.Moved, 10, 10, 0, 3);
		Near(new Vector3(15, 350, 0), product.eulerAngles);
	}

	/// <summary>
	/// Engine.Call finds these private methods by name, and with no parameters they are invoked
	/// with no arguments.
	/// </summary>
	class Recorder : MonoBehaviour {
		public readonly List<string> heard = new List<string>();
		void OnTouchDown () { heard.Add("OnTouchDown"); }
		void OnTouchMove () { heard.Add("OnTouchMove"); }
		void OnTouchStay () { heard.Add("OnTouchStay"); }
		void OnTouchUp () { heard.Add("OnTouchUp"); }
		void OnTouchExit () { heard.Add("OnTouchExit"); }
	}

	[Fact]
	public void TouchesOnTheProductSendTheirPhasesAndADragTurnsIt () {
		UI ui = Viewer();
		GameObject product = Find("Product");
		// Touchnew1 turns it on any drag too; this looks at Button's turn alone.
		ui.GetComponent<Touchnew1>().enabled = false;
		Recorder recorder = product.AddComponent<Recorder>();
		// The camera at z −5 looks along +z, so the ray through the screen centre hits the
		// product's 1.5 sphere.
		Finger(TouchPhase.Began, 960, 540);
		Finger(TouchPhase.Moved, 960, 540, 4, 6);
		// Here one degree per pixel: dx 4 turns −4 about y (356) and dy 6 turns 6 about x.
		Near(new Vector3(6, 356, 0), product.transform.eulerAngles);
		Finger(TouchPhase.Stationary, 960, 540);
		Finger(TouchPhase.Ended, 960, 540);
		Finger(TouchPhase.Canceled, 960, 540);
		Finger(TouchPhase.Moved, 10, 10);
		Assert.Equal(new[] { "OnTouchDown", "OnTouchMove", "OnTouchStay", "OnTouchUp", "OnTouchExit", "OnTouchExit" }, recorder.heard);
		product.layer = 8;
		// ~(1 << 8) clears bit 256, so Raycast skips the product and no further message arrives.
		ui.GetComponent<TouchInput>().touchInputMask = ~(1 << 8);
		Finger(TouchPhase.Began, 960, 540);
		Assert.Equal(6, recorder.heard.Count);
	}
}
