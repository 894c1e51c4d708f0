/*
 * Drives the player controllers with simulated input and checks where the player ends up.
 * FirstPersonController moves about 6 units per second from its move joystick and turns about 50
 * degrees per second from its camera joystick. A tapped waypoint takes the player to its target
 * only while waypoints are enabled. Each touch HUD, built by reflection, moves on its arrow and
 * turns on its look pad, both stopping on release. PlayerMoveScript stops once its HUD object is
 * hidden, and the marchers stop when the cutscene state becomes 1.
 */
using UnityEngine;
using Xunit;

public class J10_MovementTest : HostTest
{
	static GameObject Player(out FirstPersonController fpc)
	{
		GameObject fp = PlayScene.Obj("FP");
		// Starting at x=5 lets the waypoint test tell a move to x=0 from staying put.
		fp.transform.position = new Vector3(5, 0, 0);
		fp.AddComponent<CharacterController>();
		fpc = fp.AddComponent<FirstPersonController>();
		fpc.movementJoystic = PlayScene.Obj("MoveJoystick", null, true).AddComponent<EasyJoystick>();
		fpc.cameraJoystic = PlayScene.Obj("CamJoystick", null, true).AddComponent<EasyJoystick>();
		fpc.cameraPivot = PlayScene.Obj("WalkCamParent", fp, true).transform;
		fpc.UnderWaterEffectObject = PlayScene.Obj("UnderWater", fp);
		fp.SetActive(true);
		return fp;
	}

	[Fact]
	public void JoystickMovesAndTurnsThePlayer()
	{
		GameObject fp = Player(out FirstPersonController fpc);
		fpc.movementJoystic.JoystickAxis = new Vector2(0, 1);
		// One simulated second of axis (0,1) takes z from 0 to about 6, a forward speed near 6
		// units per second.
		EngineHost.Run(1f, 0.1f);
		Assert.InRange(fp.transform.position.z, 5.9f, 6.1f);
		fpc.movementJoystic.JoystickAxis = Vector2.zero;
		fpc.cameraJoystic.JoystickAxis = new Vector2(1, 0);
		EngineHost.Run(1f, 0.1f);
		// Camera axis (1,0) for one second gives a yaw near 50 degrees, while z holds because the
		// move axis is back to zero.
		Assert.InRange(fp.transform.eulerAngles.y, 49f, 51f);
		Assert.InRange(fp.transform.position.z, 5.9f, 6.1f);
	}

	[Fact]
	public void TappedWaypointTakesThePlayerThereUnlessWaypointsAreOff()
	{
		// These static flags outlive earlier tests, so they are cleared before the controller
		// starts.
		Cutscenes.cutscene = false; InventoryManager.invpop = false;
		GameObject fp = Player(out FirstPersonController fpc);
		GameObject cam = PlayScene.Obj("WalkCamera", null, true);
		cam.tag = "MainCamera"; cam.AddComponent<Camera>();
		// The camera sits at z=-3 facing the waypoint at z=10, so a tap on the waypoint has a
		// camera to come from.
		cam.transform.position = new Vector3(0, 0, -3);
		GameObject wp = PlayScene.Obj("waypoint");
		wp.transform.position = new Vector3(0, 0, 10);
		wp.AddComponent<BoxCollider>();
		var way = wp.AddComponent<WayPointScript>();
		way.fp = fp; way.fpcam = cam; way.charcont = fp.GetComponent<CharacterController>();
		way.targetpos = PlayScene.Obj("target", wp, true);
		way.targetpos.transform.position = new Vector3(0, 0, 9);
		wp.SetActive(true);
		try
		{
			GameSetting.waypoint_enable = false;
			EngineHost.Tap(wp); EngineHost.Run(1f);
			// With waypoints off, the tap is ignored and x stays at its starting 5.
			Assert.Equal(5f, fp.transform.position.x);

			GameSetting.waypoint_enable = true;
			EngineHost.Tap(wp); EngineHost.Run(1f);
			// When enabled, the player ends at the target's (0,0,9), not at the waypoint's own
			// z=10, with its CharacterController enabled after the move.
			Assert.InRange(fp.transform.position.x, -0.05f, 0.05f); Assert.InRange(fp.transform.position.z, 8.95f, 9.05f);
			Assert.True(way.charcont.enabled);
		}
		finally { GameSetting.waypoint_enable = true; }
	}
}

/// <summary>
/// Runs one check over the four touch controllers; Controls builds whichever type is given, so a
/// field missing from one type is simply skipped.
/// </summary>
public class J10_TouchControlsTest : HostTest
{
	// The touch HUD as the levels hold it: an object for every GameObject field (cameras with a Camera, far from the
	// player), the arrows and look pad as GUITextures at scale 0, the diagonal arrows as named children of rotationArrows.
	internal static GameObject Controls(System.Type type, out MonoBehaviour ctl)
	{
		GameObject fp = PlayScene.Player();
		ctl = (MonoBehaviour)fp.AddComponent(type);
		// type.GetFields() returns the public fields, static ones included, so static ones are
		// skipped. Each remaining field is filled by its type: GameObjects get a new object,
		// arrays stay empty, AudioSources get an audio object, and JoystickBlockRays gets its own
		// component.
		foreach (var f in type.GetFields())
		{
			if (f.IsStatic) continue;
			// mainFP is left out here and set to the player itself once the loop is done.
			if (f.FieldType == typeof(GameObject) && f.Name != "mainFP")
			{
				// inventorypopup is the only GameObject field whose third argument is false.
				GameObject g = PlayScene.Obj(f.Name, null, f.Name != "inventorypopup");
				g.transform.position = new Vector3(500, 0, 0);
				// Any field whose name contains "cam", in any case, gets a Camera.
				if (f.Name.ToLower().Contains("cam")) g.AddComponent<Camera>();
				f.SetValue(ctl, g);
			}
			else if (f.FieldType == typeof(GameObject[])) f.SetValue(ctl, new GameObject[0]);
			else if (f.FieldType == typeof(AudioSource)) f.SetValue(ctl, PlayScene.Audio(PlayScene.Obj(f.Name, null, true)));
			else if (f.FieldType == typeof(JoystickBlockRays)) f.SetValue(ctl, PlayScene.Obj("jbr").AddComponent<JoystickBlockRays>());
		}
		foreach (string n in new[] { "holder", "mouseinput", "move", "darrow", "strafelarrow", "straferarrow", "larrow", "rarrow" })
			if (type.GetField(n) != null) Gui((GameObject)type.GetField(n).GetValue(ctl), n == "holder" || n == "mouseinput" ? 200 : 100);
		var ra = type.GetField("rotationArrows");
		if (ra != null)
			foreach (string n in new[] { "LTArrow", "LBArrow", "RTArrow", "RBArrow" })
				Gui(PlayScene.Obj(n, (GameObject)ra.GetValue(ctl), true), 40);
		var main = type.GetField("mainFP");
		// Set last so the player object, not a fresh placeholder, is the controller's mainFP.
		if (main != null) main.SetValue(ctl, fp);
		return fp;
	}

	static void Gui(GameObject g, float size)
	{
		// With scale zero a GUITexture draws at exactly its pixelInset, so the screen rect is a
		// size-by-size square at the origin offset.
		g.transform.localScale = Vector3.zero;
		g.AddComponent<GUITexture>().pixelInset = new Rect(0, 0, size, size);
	}

	/// <summary>
	/// Presses land at the centre of the texture's screen rect.
	/// </summary>
	internal static Vector2 Centre(GameObject g) { Rect r = g.guiTexture.GetScreenRect(); return r.center; }

	[Theory]
	[InlineData(typeof(FirstPersonView))]
	[InlineData(typeof(FirstPersonBeach))]
	[InlineData(typeof(FirstPersonExterior))]
	[InlineData(typeof(FirstPersonShip))]
	public void ArrowsMoveAndTheLookPadTurns(System.Type type)
	{
		// The static sequence and cutscene flags of all four types persist across tests, so each
		// is set false before the controller starts.
		DestroyScript.inventorymenuopen = false; Cutscenes.cutscene = false;
		FirstPersonView.blocksequence = FirstPersonView.puzzlesequence = FirstPersonView.scaredoorsequence = false;
		FirstPersonExterior.fallsequence = FirstPersonExterior.skullbox = FirstPersonExterior.treasurebox = FirstPersonExterior.poisonWell = false;
		FirstPersonExterior.cryptex = FirstPersonExterior.miniCastle = FirstPersonExterior.stone = FirstPersonExterior.iqboxcam2 = false;
		GameObject fp = Controls(type, out MonoBehaviour ctl);
		fp.SetActive(true);
		EngineHost.Step();
		GameObject move = (GameObject)type.GetField("move").GetValue(ctl), look = (GameObject)type.GetField("mouseinput").GetValue(ctl);

		Vector2 at = Centre(move);
		// Holding the move arrow for a second must leave z above 1. Two frames after release
		// settle the input, and the next half second must not move the player.
		EngineHost.Press(at); EngineHost.Run(1f);
		EngineHost.Release(at); EngineHost.Step(); EngineHost.Step();
		Vector3 p = fp.transform.position;
		Assert.True(p.z > 1f, type.Name + " moved " + p);
		EngineHost.Run(0.5f);
		Assert.Equal(p, fp.transform.position);

		at = Centre(look);
		EngineHost.Press(at); EngineHost.Step();
		// Drags right by half the pad's width and holds for a second; a yaw between 5 and 90
		// degrees is wide enough for all four types.
		EngineHost.Drag(at + new Vector2(look.guiTexture.pixelInset.width / 2, 0)); EngineHost.Run(1f);
		EngineHost.Release(at); EngineHost.Step(); // the lifted finger (Ended) recentres the pad: no turning after this frame
		float y = fp.transform.eulerAngles.y;
		Assert.True(y > 5f && y < 90f, type.Name + " turned " + y);
		EngineHost.Run(0.5f);
		// An unchanged yaw over the next half second shows the release stopped the turning.
		Assert.Equal(y, fp.transform.eulerAngles.y);
	}
}

/// <summary>
/// PlayerMoveScript and CharacterMoverScript share this test because both are driven only by static
/// or inspector state with no touch HUD.
/// </summary>
public class J10_PlayerAndCharacterMoverTest : HostTest
{
	[Fact]
	public void PlayerMoveScriptFollowsItsJoysticksWhileItsHudShowsAndTheMarchersStopOnCue()
	{
		GameObject fp = PlayScene.Player();
		var pm = fp.AddComponent<PlayerMoveScript>();
		pm.charactercontroller = fp.GetComponent<CharacterController>();
		pm.enableCheckObject = PlayScene.Obj("HUD", null, true);
		pm.movementJoystic = PlayScene.Obj("MoveJoystick", null, true).AddComponent<EasyJoystick>();
		pm.cameraJoystic = PlayScene.Obj("CamJoystick", null, true).AddComponent<EasyJoystick>();
		pm.cameraPivot = PlayScene.Obj("Pivot", fp, true).transform;
		fp.SetActive(true);
		// Both axes at (0,1) mean moving forward and looking up at the same time.
		pm.movementJoystic.JoystickAxis = pm.cameraJoystic.JoystickAxis = new Vector2(0, 1);
		EngineHost.Run(2f, 0.1f);
		// Two seconds at 6 units per second gives z near 12.
		Assert.InRange(fp.transform.position.z, 11.9f, 12.1f); // forwardSpeed 6
		Assert.InRange(360 - pm.cameraPivot.eulerAngles.x, 40f, 45f); // looks up no further than MaxCameraUp (one step over)
		// Hiding the HUD object must freeze the player and disable both joysticks.
		pm.enableCheckObject.SetActive(false);
		EngineHost.Run(1f, 0.1f);
		Assert.InRange(fp.transform.position.z, 11.9f, 12.1f);
		Assert.False(pm.movementJoystic.enabled || pm.cameraJoystic.enabled);

		// The confrontation's marchers (CharacterMoverScript) walk at 5 u/s until the cutscene's state says stop.
		ConfrontationCameraScript.animatorStopValueCondition = 0;
		GameObject s = PlayScene.Obj("Soldier");
		// Without gravity, only the mover's forward motion changes the soldier's position.
		s.AddComponent<Rigidbody>().useGravity = false;
		s.AddComponent<CharacterMoverScript>();
		PlayScene.Obj("Model", s, true).AddComponent<Animator>();
		s.SetActive(true);
		EngineHost.Run(1f, 0.1f);
		// One second at 5 units per second puts z near 5.
		Assert.InRange(s.transform.position.z, 4.9f, 5.1f);
		// State 1 stops the march: z stays near 5, the model's Animator is disabled, and the state
		// is advanced to 2.
		ConfrontationCameraScript.animatorStopValueCondition = 1;
		EngineHost.Run(1f, 0.1f);
		Assert.InRange(s.transform.position.z, 4.9f, 5.1f);
		Assert.False(s.GetComponentInChildren<Animator>().enabled);
		Assert.Equal(2, ConfrontationCameraScript.animatorStopValueCondition);
	}
}
