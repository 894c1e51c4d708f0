/*
 * Tests cutscene control and the camera scripts. Objects are built with Obj, wired while inactive,
 * and then activated. The tests drive time with EngineHost.Run, or use Tap, Press and Drag, and
 * set or clear the statics each script reads (Cutscenes, MainCameraCutsceneScript, controlfire,
 * MegaBookControl).
 */
using UnityEngine;
using Xunit;

public class J26_CutscenesTest : HostTest
{
	/// <summary>
	/// Positions the object before applying the active flag. Passing false keeps scripts added
	/// later asleep until the caller activates the object.
	/// </summary>
	static GameObject Obj(string name, Vector3 at, bool active = true)
	{
		var g = new GameObject(name); g.transform.position = at; g.SetActive(active);
		return g;
	}

	[Fact]
	public void ACutsceneTurnsThePlayerToTheLookObjectAndEndsOnTime()
	{
		// The player stays inactive until fpcam and invarr are assigned.
		var player = Obj("Player", Vector3.zero, false);
		var fp = Obj("FPCamera", Vector3.zero); fp.transform.parent = player.transform;
		var c = player.AddComponent<Cutscenes>();
		c.fpcam = fp; c.invarr = Obj("InventoryArrow", Vector3.zero);
		player.SetActive(true);
		// The look object sits at x 10, to the player's right.
		Cutscenes.lookobject = Obj("Door", new Vector3(10, 0, 0));
		Cutscenes.cutscenetime = 3f; Cutscenes.settime = true; Cutscenes.cutscene = true;
		// Two seconds into a three-second cutscene, it is still running and the inventory arrow is
		// hidden. The yaw is sampled at this point.
		EngineHost.Run(2f);
		Assert.True(Cutscenes.cutscene);
		Assert.False(c.invarr.activeSelf);
		float yaw = player.transform.eulerAngles.y;
		// At 3.5 s the cutscene has ended and the arrow is back.
		EngineHost.Run(1.5f);
		Assert.False(Cutscenes.cutscene);
		Assert.True(c.invarr.activeSelf);
		Assert.InRange(yaw, 30f, 90f); // turning toward the door on the right
		Assert.InRange(fp.transform.localEulerAngles.x, 1f, 10f); // pitching toward 10 degrees
	}

	[Fact]
	public void ACutsceneWaitsWhileTheFirstPersonCameraIsOff()
	{
		var player = Obj("Player", Vector3.zero, false);
		var c = player.AddComponent<Cutscenes>();
		// With the first-person camera inactive, the cutscene must not start its timer.
		c.fpcam = Obj("FPCamera", Vector3.zero, false); c.invarr = Obj("InventoryArrow", Vector3.zero);
		player.SetActive(true);
		Cutscenes.lookobject = Obj("Door", new Vector3(10, 0, 0));
		Cutscenes.cutscenetime = 1f; Cutscenes.settime = true; Cutscenes.cutscene = true;
		EngineHost.Run(2f);
		// Two seconds later the one-second cutscene is still pending, settime is still set, and
		// the player has not turned.
		Assert.True(Cutscenes.cutscene && Cutscenes.settime);
		Assert.True(c.invarr.activeSelf);
		Assert.Equal(0f, player.transform.eulerAngles.y, 3);
		Cutscenes.cutscene = false;
	}

	[Fact]
	public void TheBattleCamerasHandOverFromTheRomansToTheGothsAndTheSceneCloses()
	{
		// Clears the statics the sequence checks before it starts.
		MainCameraCutsceneScript.RomanArmyMainCameraOneDoneCheck = 0; controlfire.showbook = false;
		var battle = Obj("BattleScene", Vector3.zero);
		var roman = Obj("RomanCamera", Vector3.zero, false);
		var m = roman.AddComponent<MainCameraCutsceneScript>();
		m.RomanArmyCamera = roman; m.RomanArmyDisabledGroup = Obj("RomanArmy", Vector3.zero);
		m.MainCameraPositionTwo = Obj("R2", new Vector3(0, 0, 30)); m.MainCameraPositionLast = Obj("RLast", new Vector3(0, 10, 30));
		var goth = Obj("GothCamera", Vector3.zero, false);
		goth.AddComponent<Camera>();
		var g = goth.AddComponent<GothArmyMainCameraScript>();
		m.GothArmyCamera = goth;
		g.GothArmyEnabledOrDisabled = Obj("GothArmy", Vector3.zero, false);
		g.MainCameraPositionTwo = Obj("G2", new Vector3(5, 0, 0)); g.MainCameraPositionLast = Obj("GLast", new Vector3(5, 5, 0));
		g.battlescene = battle;
		g.RomanArmySplitterCamera = Obj("RomanSplit", Vector3.zero, false); g.GothArmySplitterCamera = Obj("GothSplit", Vector3.zero, false);
		g.RomanArmyEnabled = Obj("RomanOn", Vector3.zero, false); g.ConfrontationCamera = Obj("ConfrontCam", Vector3.zero, false);
		g.GothConfrontationArmy = Obj("GothConfront", Vector3.zero, false); g.RomanConfrontationArmy = Obj("RomanConfront", Vector3.zero, false);
		// Resets the fader's static counter and starts its texture black.
		var fader = Obj("Fader", Vector3.zero); screenFaderScript.sceneStarts = 0;
		fader.AddComponent<GUITexture>().color = Color.black; fader.AddComponent<screenFaderScript>();
		// Activating the Roman camera last starts the sequence, with every target already
		// assigned.
		roman.SetActive(true);
		EngineHost.Run(3.1f);
		Assert.Equal(30f, roman.transform.localPosition.z, 3);
		Assert.True(fader.guiTexture.color.a < 0.05f); // the shot opens from black
		EngineHost.Run(5.1f); // four seconds to the last position, then 1.3 s of fade
		Assert.True(fader.guiTexture.color.a > 0.7f);
		EngineHost.Run(0.2f);
		Assert.Equal(new Vector3(0, 10, 30), roman.transform.localPosition);
		// After the Roman shot, its camera and army are off and the Goth camera and army are on.
		Assert.False(roman.activeSelf || m.RomanArmyDisabledGroup.activeSelf);
		Assert.True(goth.activeSelf && g.GothArmyEnabledOrDisabled.activeSelf);
		EngineHost.Run(10.5f); // the goths' 3 + 4 s moves and 1.3 s of fade, then the splitter shot
		Assert.Equal(new Vector3(5, 5, 0), goth.transform.localPosition);
		Assert.False(goth.GetComponent<Camera>().enabled);
		Assert.True(g.RomanArmySplitterCamera.activeSelf && g.GothArmySplitterCamera.activeSelf);
		Assert.True(fader.guiTexture.color.a < 0.05f); // and the splitter shot opens from black again
		EngineHost.Run(4.5f); // 2 + 2 + 1.2 s later the confrontation
		Assert.True(g.ConfrontationCamera.activeSelf);
		Assert.False(g.RomanArmySplitterCamera.activeSelf);
		EngineHost.Run(1.5f);
		// A destroyed Unity object compares equal to null, so this checks that the battle scene
		// was destroyed.
		Assert.True(battle == null); // sixteen seconds after the goth camera starts
		Assert.True(controlfire.showbook);
		// Clears the statics for later tests.
		MainCameraCutsceneScript.RomanArmyMainCameraOneDoneCheck = 0; MegaBookControl.objectdestroid = false;
	}

	[Fact]
	public void ATapOnACamSwitchEasesTheCameraThereButNotDuringTheIntroFlight()
	{
		var cam = Obj("Main Camera", Vector3.zero); cam.tag = "MainCamera"; cam.AddComponent<Camera>();
		// The holder is built inactive so both scripts can be disabled before they wake.
		var holder = Obj("Scripts", Vector3.zero, false);
		var anim = holder.AddComponent<CameraAnimation>(); anim.enabled = false;
		var move = holder.AddComponent<MiniCastleChPaCamMove>(); move.enabled = false;
		holder.SetActive(true);
		var sw = Obj("SwitchA", new Vector3(0, 0, 5), false);
		sw.AddComponent<BoxCollider>();
		var a = sw.AddComponent<CamSwitchA>();
		a.cam = cam; a.camPosA = Obj("PosA", new Vector3(3, 2, 1)); a.camAnim = anim; a.script = move;
		a.chpaH = Obj("H", Vector3.zero); a.chpaV = Obj("V", Vector3.zero);
		sw.SetActive(true);
		// While the intro flight plays, a tap on the switch is ignored.
		anim.playCam = true;
		EngineHost.Tap(sw);
		Assert.False(a.lerpA);
		anim.playCam = false; move.enabled = true;
		// After the flight, a tap starts the ease and disables the camera-move script.
		EngineHost.Tap(sw);
		Assert.True(a.lerpA);
		Assert.False(move.enabled);
		// Five seconds later the camera sits exactly on PosA.
		EngineHost.Run(5f);
		Assert.True(a.gotoA);
		Assert.Equal(new Vector3(3, 2, 1), cam.transform.position);
	}

	// Two fingers spreading apart narrow the view (TouchZoom) down to its limit; one finger alone does not zoom.
	[Fact]
	public void APinchApartZoomsTheCameraIn()
	{
		var go = Obj("BookCam", Vector3.zero, false);
		var cam = go.AddComponent<Camera>();
		var zoom = go.AddComponent<TouchZoom>(); zoom.zoominLimit = 30; zoom.zoomoutLimit = 60;
		go.SetActive(true);
		// The two touches start 80 px apart.
		Vector2 a = new Vector2(600, 360), b = new Vector2(680, 360);
		EngineHost.Press(a); EngineHost.Press(b, 1); EngineHost.Step();
		// Each step widens the gap by 2 px, so ten steps give 20 px. Starting from the default 60,
		// the view narrows to 50.
		for (int k = 0; k < 10; k++) { a.x -= 1; b.x += 1; EngineHost.Drag(a); EngineHost.Drag(b, 1); EngineHost.Step(); }
		Assert.Equal(50f, cam.fieldOfView, 3); // 20 px wider at 0.5 a pixel
		// With finger 0 lifted, finger 1 alone moves 50 px and the view stays at 50.
		EngineHost.Release(a); EngineHost.Step();
		for (int k = 0; k < 10; k++) { b.x += 5; EngineHost.Drag(b, 1); EngineHost.Step(); }
		Assert.Equal(50f, cam.fieldOfView, 3);
		EngineHost.Press(a); EngineHost.Step();
		// Finger 0 goes down again at x 590 and moves 50 px outward, widening the gap from 150 to
		// 200. At 0.5 per pixel that would give 25, but the view stops at 30.
		for (int k = 0; k < 50; k++) { a.x -= 1; EngineHost.Drag(a); EngineHost.Step(); }
		Assert.Equal(30f, cam.fieldOfView, 3); // held at the inward limit
	}

	[Fact]
	public void TheChangeCameraTapSwapsTheViewsAndTheCryptexExitBringsBackTheOneThatWasOn()
	{
		Cutscenes.cutscene = false; FixSword.fpswordActive = false;
		// Both cameras carry the MainCamera tag, and only the ChPa one starts active.
		var chpa = Obj("ChPaCam", Vector3.zero); chpa.tag = "MainCamera"; chpa.AddComponent<Camera>();
		var fp = Obj("MainFP", Vector3.zero, false); fp.tag = "MainCamera"; fp.AddComponent<Camera>();
		var button = Obj("ChangeCam", new Vector3(0, 0, 5)); button.AddComponent<BoxCollider>();
		var sw = button.AddComponent<SwitchCam>(); sw.mainCam = chpa; sw.mainFP = fp;
		var cryptex = Obj("Cryptex", new Vector3(2, 0, 5), false); cryptex.AddComponent<BoxCollider>();
		var p = cryptex.AddComponent<SelectPuzzle>();
		p.chpaCam = chpa; p.mainFP = fp; p.changeCam = button; p.cubeCollider = Obj("Cube", Vector3.zero);
		p.cryptexCam = Obj("CryptexCam", Vector3.zero, false); p.Button = Obj("Exit", Vector3.zero, false);
		p.inventory = Obj("Inventory", Vector3.zero, false); p.inventorypopup = Obj("Popup", Vector3.zero, false);
		cryptex.SetActive(true);
		var exit = p.Button.AddComponent<CryptexExit>();
		exit.chpaCam = chpa; exit.mainFP = fp; exit.cryptexCam = p.cryptexCam; exit.cube = p.cubeCollider; exit.button = p.Button;
		exit.changeCam = button; exit.selected = sw; exit.cryptex = p;
		EngineHost.Step();
		// Tapping the change button swaps to the first-person view and sets fpCamOn.
		EngineHost.Tap(button);
		Assert.True(fp.activeSelf && sw.fpCamOn);
		Assert.False(chpa.activeSelf);
		// Tapping the cryptex opens its own camera and hides both the first-person view and the
		// change button.
		EngineHost.Tap(cryptex);
		Assert.True(p.cryptexCam.activeSelf);
		Assert.False(fp.activeSelf || button.activeSelf);
		// The exit brings back the first-person view, which was on before, and the change button,
		// leaving the other two cameras off.
		exit.ExitCrypteX();
		Assert.True(fp.activeSelf && button.activeSelf);
		Assert.False(chpa.activeSelf || p.cryptexCam.activeSelf);
	}

	// The lava path waits while its camera shakes (LavaPathCameraTraversal reads the intensity).
	[Fact]
	public void TheLavaPathCameraShakesWhileTheIntensityLastsThenSettlesWhereItWas()
	{
		var cam = Obj("LavaCam", Vector3.zero);
		Quaternion rest = cam.transform.rotation = Quaternion.Euler(0, 90, 0);
		var cs = cam.AddComponent<CameraShake>();
		// One step before shaking lets the component run its start first.
		EngineHost.Step();
		cs.Shake();
		EngineHost.Step();
		Assert.NotEqual(rest, cam.transform.rotation);
		// After 0.5 s the intensity has run out and the rotation is back exactly at rest.
		EngineHost.Run(0.5f);
		Assert.True(cs.shake_intensity <= 0);
		Assert.Equal(rest, cam.transform.rotation);
	}
}
