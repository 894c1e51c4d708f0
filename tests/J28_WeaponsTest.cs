/*
 * Tests for three weapon setups: the wall gun with its own camera view, the clickable fireball,
 * and the ballista arrow aimed at a key. Obj and MainCamera create the bare objects. Each test
 * resets the static flags the components share, builds its objects inactive, wires their fields
 * and then activates them. It then drives the scene with EngineHost Step, Tap and Run and checks
 * which objects are active, how transforms changed and what the statics now hold.
 */
using UnityEngine;
using Xunit;

public class J28_WeaponsTest : HostTest
{
	/// <summary>
	/// Objects get a BoxCollider only when they must be hit by a tap or a ray.
	/// </summary>
	static GameObject Obj(string name, Vector3 at, bool collider = false)
	{
		var g = new GameObject(name);
		g.transform.position = at;
		if (collider) g.AddComponent<BoxCollider>();
		return g;
	}

	static GameObject MainCamera()
	{
		var c = Obj("Main Camera", Vector3.zero); c.tag = "MainCamera"; c.AddComponent<Camera>();
		return c;
	}

	// The gun on the wall: tapping it opens the gun view; shooting while the crosshair is on key6 drops the key.
	selectGun Gun(GameObject mainCam)
	{
		var g = Obj("Gun", new Vector3(0, 0, 5), true); g.SetActive(false);
		var s = g.AddComponent<selectGun>();
		s.mainCam = mainCam; s.mainFP = Obj("FP", Vector3.zero); s.mainFP.SetActive(false);
		s.gunCam = Obj("GunCam", Vector3.zero); s.gunCam.SetActive(false);
		s.shootButton = Obj("Shoot", Vector3.zero); s.backButton = Obj("Back", Vector3.zero); s.crossHair = Obj("Cross", Vector3.zero);
		s.changeCamButton = Obj("ChangeCam", Vector3.zero);
		s.inventory = Obj("Inventory", Vector3.zero); s.inventory.SetActive(false);
		s.inventorypopup = Obj("Popup", Vector3.zero); s.inventorypopup.SetActive(false);
		// Both points lie on the line x=20, and the end is one unit further along z, so the
		// start-to-end direction runs straight at key6 at z=8.
		s.crossHairRayStart = Obj("RayStart", new Vector3(20, 0, 0)); s.crossHairRayEnd = Obj("RayEnd", new Vector3(20, 0, 1));
		Obj("key6", new Vector3(20, 0, 8), true);
		s.key = Obj("Key", new Vector3(0, 3, 0)); s.keyLimit = Obj("KeyLimit", Vector3.zero);
		s.selected = Obj("CamSwitch", Vector3.zero).AddComponent<SwitchCam>();
		s.selected.mainCam = mainCam; s.selected.mainFP = s.mainFP;
		g.SetActive(true);
		return s;
	}

	[Fact]
	public void TheGunShootsTheKeyDownAndBackReturnsToTheMainCamera()
	{
		// These statics outlive a test, so a sword left drawn or a cutscene left running by an
		// earlier test would keep the gun shut.
		Cutscenes.cutscene = false; FixSword.fpswordActive = false;
		var cam = MainCamera();
		selectGun s = Gun(cam);
		// One step with no tap leaves the shoot button hidden, so the button only appears once the
		// gun view is opened.
		EngineHost.Step();
		Assert.False(s.shootButton.activeSelf);
		EngineHost.Tap(s.gameObject);
		Assert.True(s.gunCam.activeSelf);
		Assert.False(cam.activeSelf || s.changeCamButton.activeSelf);
		EngineHost.Step();
		// The shoot button and crosshair show up one step after the tap, not in the same frame as
		// the camera switch.
		Assert.True(s.shootButton.activeSelf && s.crossHair.activeSelf);
		s.OnShoot();
		// The shot is held for three seconds before release, and then the key must be back at
		// local origin with its stored scale.
		EngineHost.Run(3f);
		s.OnShootRelease();
		Assert.Equal(Vector3.zero, s.key.transform.localPosition);
		Assert.Equal(s.keyScale, s.key.transform.localScale);
		s.OnBack();
		EngineHost.Step();
		Assert.True(cam.activeSelf && s.changeCamButton.activeSelf);
		Assert.False(s.mainFP.activeSelf || s.gunCam.activeSelf || s.shootButton.activeSelf);
	}

	[Fact]
	public void TheGunStaysShutWhileTheSwordIsDrawnOrTheInventoryOpen()
	{
		Cutscenes.cutscene = false; FixSword.fpswordActive = false;
		var cam = MainCamera();
		selectGun s = Gun(cam);
		var sword = new GameObject("SwordHolder"); sword.SetActive(false);
		// The sword's first-person object starts active, so after one step the shared
		// FixSword.fpswordActive reads true and blocks the tap.
		sword.AddComponent<FixSword>().fpSword = Obj("FPSword", Vector3.zero);
		sword.SetActive(true);
		EngineHost.Step();
		Assert.True(FixSword.fpswordActive);
		EngineHost.Tap(s.gameObject);
		Assert.False(s.gunCam.activeSelf);
		// Sheathing the sword clears the flag, but the open inventory now blocks the second tap.
		sword.GetComponent<FixSword>().fpSword.SetActive(false);
		s.inventory.SetActive(true);
		EngineHost.Step();
		Assert.False(FixSword.fpswordActive);
		EngineHost.Tap(s.gameObject);
		Assert.False(s.gunCam.activeSelf);
	}

	[Fact]
	public void FiveClicksOnFireballsRevealTheGemAndAnUnclickedOneHurtsThePlayer()
	{
		// These three statics are shared by every fireball and by the health display, so each one
		// starts at a known value.
		FireWeaponScript.Firecount = 0; DestroyScript.playerhealth = 1f; FirstPersonView.playerhurt = false;
		MainCamera();
		// The player is five units behind the ball along z, at 13 against 8.
		var player = Obj("Player", new Vector3(0, 0, 13));
		var gem = Obj("Gem", Vector3.zero); gem.SetActive(false);
		var parent = Obj("Scene", Vector3.zero);
		var ball = Obj("Fireball", new Vector3(0, 0, 8), true); ball.SetActive(false);
		ball.AddComponent<Rigidbody>().isKinematic = true;
		var f = ball.AddComponent<FireWeaponScript>(); f.target = player.transform; f.parent = parent; f.Gem = gem;
		ball.SetActive(true);
		EngineHost.Run(1f);
		Assert.False(ball.activeSelf);
		Assert.True(FirstPersonView.playerhurt);
		// With no taps, one second leaves the ball inactive, sets the hurt flag and takes health
		// from 1 down to 0.95.
		Assert.Equal(0.95f, DestroyScript.playerhealth, 3);
		// The ball goes back to its start before it is reused for the clicking half of the test.
		ball.transform.position = new Vector3(0, 0, 8);
		ball.SetActive(true);
		for (int i = 0; i < 5; i++) EngineHost.Tap(ball);
		// Five taps make the ball non-kinematic and activate the gem.
		Assert.False(ball.GetComponent<Rigidbody>().isKinematic);
		Assert.True(gem.activeSelf);
		// The counter and hurt flag are cleared afterwards so later tests start from zero.
		FireWeaponScript.Firecount = 0; FirstPersonView.playerhurt = false;
	}

	[Fact]
	public void TheBallistaArrowAimedAtTheKeyDropsItAfterTheShot()
	{
		// Aim camera, arrow-shot, key-aimed and key-picked are all statics, reset here so the
		// timeline below starts clean.
		FirstPersonView.switchaimcam = false; AimAndShoot.arrowshot = false; PlayShootAnimation.keyaimed = false; InventoryObjectScript.pickkey1 = false;
		MainCamera();
		var key = Obj("Key", new Vector3(10, 0, 6), true); key.tag = "key";
		key.AddComponent<Rigidbody>().isKinematic = true;
		var ballista = Obj("Ballista_Anim (2)", new Vector3(0, 0, 5), true); ballista.SetActive(false);
		ballista.AddComponent<Animation>();
		var a = ballista.AddComponent<ArrowS>();
		// The ballista's own collider is handed to ArrowS, and the last assertion of the test
		// checks that it is enabled again.
		a.collider = ballista.GetComponent<Collider>(); a.objtransform = Obj("ArrowRest", new Vector3(2, 0, 5)).transform;
		a.inventory = Obj("Inventory", Vector3.zero); a.inventory.SetActive(false);
		a.inventorypopup = Obj("Popup", Vector3.zero); a.inventorypopup.SetActive(false);
		var p = ballista.AddComponent<PlayShootAnimation>(); p.key = key; p.arrow = a.collider;
		var arrow = Obj("Arrow1", new Vector3(0, 0, -5), true); arrow.SetActive(false);
		a.shootobject = arrow;
		var s = arrow.AddComponent<AimAndShoot>();
		s.target = Obj("Reticle", Vector3.zero); s.target.AddComponent<MeshRenderer>();
		s.aimcam = Obj("AimCamera", new Vector3(10, 0, 0)); s.aim = Obj("Aim", new Vector3(10, 0, 1));
		s.shootbutton = Obj("ShootButton", Vector3.zero); s.shootbutton.AddComponent<GUITexture>(); s.shootbutton.SetActive(false);
		ballista.SetActive(true); arrow.SetActive(true);
		EngineHost.Step();
		EngineHost.Tap(ballista);
		Assert.True(FirstPersonView.switchaimcam);
		Assert.True(s.shootbutton.activeSelf);
		// The reticle turns green once the ballista tap has switched to the aiming view.
		Assert.Equal(Color.green, s.target.renderer.material.color);
		EngineHost.Tap(arrow);
		Assert.True(AimAndShoot.arrowshot);
		Assert.False(s.shootbutton.activeSelf);
		// Checking at 6.5 s and again at 7.5 s brackets the moment the key is released.
		EngineHost.Run(6.5f);
		Assert.True(key.rigidbody.isKinematic); // the arrow leaves at 7 s
		EngineHost.Run(1f);
		Assert.False(key.rigidbody.isKinematic);
		Assert.True(InventoryObjectScript.pickkey1);
		EngineHost.Run(5f);
		// Five seconds later the aiming and arrow-shot flags are both clear, so the sequence has
		// reset itself.
		Assert.False(FirstPersonView.switchaimcam || AimAndShoot.arrowshot);
		Assert.True(a.collider.enabled);
		InventoryObjectScript.pickkey1 = false;
	}
}
