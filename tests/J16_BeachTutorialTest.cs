/*
 * Tests the beach scene's licence check at start-up and its movement tutorial. Beach builds, under
 * inactive objects, an AndroidProtector, a message popup with an OK node and label, and a
 * BeachTutorialScript that shows messages through that popup. Each object is activated only after
 * its fields are set, so its start-up sees them filled. The second test builds a TutorialScript
 * and a WayPointTutorial by hand, presses each arrow of the touch controls from J10 in turn, and
 * checks which label each press brings up and which waypoints open.
 */
using UnityEngine;
using Xunit;

public class J16_BeachTutorialTest : HostTest
{
	static MessagePopupScript Beach()
	{
		var protector = new GameObject("AndroidProtector");
		protector.AddComponent<AndroidProtector>();
		var popup = new GameObject("MessagePopup");
		// The popup stays inactive while its fields are wired, then is activated, so its script
		// starts with them set.
		popup.SetActive(false);
		var msg = popup.AddComponent<MessagePopupScript>();
		msg.message_parent_ok = HintScene.Node("OK", popup);
		msg.message_label_ok = Scenes.Child<UILabel>(msg.message_parent_ok, "Label");
		msg.message_parent_ok.SetActive(false);
		popup.SetActive(true);
		var tut = new GameObject("BeachTutorial");
		tut.SetActive(false);
		tut.AddComponent<BeachTutorialScript>().msgScript = msg;
		tut.SetActive(true);
		return msg;
	}

	[Fact]
	public void TheLicenceCheckRefusesSoTheCopyIsCorruptedAndStartLoads()
	{
		EngineHost.SetScenes(Scenes.List);
		Application.LoadLevel("Beach");
		EngineHost.Step();
		var msg = Beach();
		// The label is kept in a local before the run so its text can still be checked after the
		// popup is gone.
		UILabel shown = msg.message_label_ok;
		// 1.2 s is enough for the refusal message to show and for START to load.
		EngineHost.Run(1.2f);
		Assert.Equal("START", Application.loadedLevelName);
		Assert.False(msg); // the beach and its popup are gone
		Assert.StartsWith("Your copy is corrupted", shown.text);
		// The beach tutorial is marked done even though the licence check refused it.
		Assert.Equal(1, PlayerPrefs.GetInt(GameConstant.STR_BEACH_TUTORIAL_DONE));

		// A second load after the first run. This time the beach stays loaded for 3 s and the OK
		// message never shows.
		Application.LoadLevel("Beach");
		EngineHost.Step();
		msg = Beach();
		EngineHost.Run(3f);
		Assert.Equal("Beach", Application.loadedLevelName);
		Assert.False(msg.message_parent_ok.activeSelf);
		GameSetting.waypoint_enable = true; // the refused tutorial left it off
	}

	[Fact]
	public void TheMovementStepsFollowTutorialControlAndTheWaypointsOpenInTurn()
	{
		// These statics carry over between tests, so they are cleared before the tutorial starts.
		TutorialScript.GoLeft = TutorialScript.GoDown = TutorialScript.GoRight = TutorialScript.StartNextTut = false;
		PlayerPrefs.SetInt("beachLoad", 1);
		var root = new GameObject("Tutorial");
		root.SetActive(false);
		var t = root.AddComponent<TutorialScript>();
		GameObject N(string n) { var g = HintScene.Node(n, root); g.SetActive(false); return g; }
		t.TutorialBlocker = N("Blocker"); t.WayPoint1 = N("WayPoint1"); t.TouchAndDrag = N("TouchAndDrag"); t.TapHereToMove = N("TapHere");
		t.Pointer = N("Pointer"); t.PointerWayPoint = N("PointerWayPoint"); t.PointerRight = N("PointerRight");
		t.Left = N("Left"); t.Right = N("Right"); t.Down = N("Down");
		// All six joystick fields point at one shared node.
		t.JoyStick1 = t.JoyStick2 = t.JoyStick3 = t.JoyStick4 = t.JoyStick5 = t.JoyStick6 = N("Joy").transform;
		t.ForwardLabel = N("Forward"); t.LeftLabel = N("LeftLabel"); t.BackLabel = N("BackLabel"); t.RightLabel = N("RightLabel");
		var way = root.AddComponent<WayPointTutorial>();
		way.FP = HintScene.Node("FP", null);
		// 31 inactive waypoints at x = 0, 10, 20 … 300 under the tutorial root.
		for (int i = 0; i < 31; i++) { way.Waypoints[i] = N("WP" + i); way.Waypoints[i].transform.position = new Vector3(10 * i, 0, 0); }
		root.SetActive(true);

		// 2.6 s brings the tutorial to its first step: tutorialControl is 1, and the forward
		// label, pointer and blocker are shown.
		EngineHost.Run(2.6f);
		Assert.Equal(1, PlayerPrefs.GetInt("tutorialControl"));
		Assert.True(t.ForwardLabel.activeSelf && t.Pointer.activeSelf && t.TutorialBlocker.activeSelf);
		// The player goes the way each label shows: forward, left, back, right.
		DestroyScript.inventorymenuopen = false; Cutscenes.cutscene = false;
		J10_TouchControlsTest.Controls(typeof(FirstPersonBeach), out MonoBehaviour ctl).SetActive(true);
		EngineHost.Step();
		var beach = (FirstPersonBeach)ctl;
		// Each pair is the arrow to press and the object that should show after it. The last arrow
		// leads to the touch-and-drag hint instead of a label.
		foreach (var (arrow, shown) in new[] { (beach.move, t.LeftLabel), (beach.strafelarrow, t.BackLabel), (beach.darrow, t.RightLabel), (beach.straferarrow, t.TouchAndDrag) })
		{
			Vector2 at = J10_TouchControlsTest.Centre(arrow);
			// Each press is held for 0.2 s and followed by 0.2 s after release, so the tutorial
			// can react before the next arrow.
			EngineHost.Press(at); EngineHost.Run(0.2f);
			EngineHost.Release(at); EngineHost.Run(0.2f);
			Assert.True(shown.activeSelf, arrow.name);
			Assert.False(t.ForwardLabel.activeSelf);
		}
		Assert.False(TutorialScript.GoLeft);
		// Only the next waypoint, number 1, is open; number 2 stays shut until the player moves
		// on.
		Assert.True(way.Waypoints[1].activeSelf); // the player stands at waypoint 0
		Assert.False(way.Waypoints[2].activeSelf);

		// Called directly to move to the waypoint step. tutorialControl becomes 2, the first
		// waypoint marker shows, and the blocker and drag hint are hidden.
		t.WayPointPointer();
		EngineHost.Step();
		Assert.Equal(2, PlayerPrefs.GetInt("tutorialControl"));
		Assert.True(t.WayPoint1.activeSelf);
		Assert.False(t.TutorialBlocker.activeSelf || t.TouchAndDrag.activeSelf);
		// Statics the tutorial leaves set are cleared for later tests.
		TutorialScript.StartNextTut = false;
		FirstPersonBeach.Tutorial = false;
	}
}
