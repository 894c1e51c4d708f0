/*
 * Drives puzzle scripts through EngineHost the way a player would. Each test builds its objects
 * inactive, sets their fields and activates them. It then uses Tap, Press, Drag, Release and Run
 * to advance frames before reading the scripts' flags and positions. The two skull box tests share
 * BuildScene and Swipe, which aim every touch at the screen point of the world origin where the
 * box's collider sits. The later tests build their own camera and objects, setting game statics
 * first and clearing them after, since EngineHost.Reset does not touch them.
 */
using UnityEngine;
using Xunit;

// J21: the skull box turns left, right, left under the player's swipes, then opens and frees its coin.
public class J21_BoxesTest : HostTest
{
	SkullBox box;
	/// <summary>
	/// Screen point of the world origin under the main camera, where the skull box and its
	/// BoxCollider sit, so each press raycasts onto the box.
	/// </summary>
	Vector2 at;

	void BuildScene()
	{
		// These statics survive EngineHost.Reset, so they are cleared here to keep one test's
		// leftover value out of the next.
		FirstPersonExterior.skullbox = false;
		Cutscenes.cutscene = false;
		var cam = new GameObject("Main Camera") { tag = "MainCamera" };
		cam.AddComponent<Camera>();
		cam.transform.position = new Vector3(0, 0, -5);
		var go = new GameObject("SkullBox");
		// Built inactive so every component and field is in place before activation wakes the
		// scripts.
		go.SetActive(false);
		go.AddComponent<Animation>();
		// The id that Solved looks for in the profile's solved list.
		go.AddComponent<PuzzleElementController>().puzzleID = 121;
		box = go.AddComponent<SkullBox>();
		box.self = go.AddComponent<BoxCollider>();
		var coin = new GameObject("coin");
		coin.transform.position = new Vector3(3, 0, 0);
		box.coin = coin.AddComponent<BoxCollider>();
		// Starts disabled; the open test checks it turns on only after the extra 1.2 s run.
		box.coin.enabled = false;
		box.inventory = new GameObject("inventory"); box.inventory.SetActive(false);
		box.inventorypopup = new GameObject("inventorypopup"); box.inventorypopup.SetActive(false);
		go.SetActive(true);
		at = Camera.main.WorldToScreenPoint(Vector3.zero);
		// One step runs Start on the new scripts before any input arrives.
		EngineHost.Step();
	}

	/// <summary>
	/// A horizontal swipe of dx pixels on the box: Press sends OnMouseDown to the box, Drag sends
	/// OnMouseDrag while it is still pressed, and Release sends OnMouseUp. A Step follows each so
	/// the scripts see every change of the touch, and the 1.2 s run lets the turn settle before the
	/// next swipe. A negative dx swipes left.
	/// </summary>
	void Swipe(float dx)
	{
		EngineHost.Press(at); EngineHost.Step();
		EngineHost.Drag(at + new Vector2(dx, 0)); EngineHost.Step();
		EngineHost.Release(at + new Vector2(dx, 0)); EngineHost.Step();
		EngineHost.Run(1.2f);
	}

	static bool Solved => Singleton<ProfileManager>.Instance.userProfile.SolvedPuzzleIdList.Contains(121);

	[Fact]
	public void SkullBoxOpensAfterLeftRightLeft()
	{
		BuildScene();
		// Left, right, left: -80, +80, -80 pixels.
		Swipe(-80); Swipe(80); Swipe(-80);
		Assert.True(box.open);
		Assert.True(Solved);
		Assert.False(box.coin.enabled);	// only once the lid has opened
		EngineHost.Run(1.2f);
		Assert.True(box.coin.enabled);
		Assert.False(box.self.enabled);
	}

	[Fact]
	public void WrongTurnsDoNotOpenTheSkullBox()
	{
		BuildScene();
		// Left, left, right is not the sequence; both turn flags being set shows each direction
		// was still taken.
		Swipe(-80); Swipe(-80); Swipe(80);
		Assert.True(box.aclock && box.clock);
		Assert.False(box.bOpen || box.open || Solved || box.coin.enabled);
	}

	// The wood puzzle box rises to ylim in its view; out of it, its holder sinks back to where it stood.
	[Fact]
	public void WoodPuzzleHolderRisesInItsViewAndReturns()
	{
		// Static view flag, cleared before and after the test since Reset leaves it.
		FirstPersonView.wpcam = false;
		new GameObject("Main Camera") { tag = "MainCamera" }.AddComponent<Camera>().transform.position = new Vector3(0, 0, -5);
		var holder = new GameObject("holder");
		var go = new GameObject("WoodBox");
		go.SetActive(false);
		go.transform.parent = holder.transform;
		// The box sits 0.5 above the holder; the holder itself starts at height 0 and is what
		// moves toward ylim 1.
		go.transform.localPosition = new Vector3(0, 0.5f, 0);
		var wp = go.AddComponent<WoodPuzzleScript>();
		wp.col = go.AddComponent<BoxCollider>();
		wp.parent = holder; wp.ylim = 1f;
		wp.woodpuzzlecamera = new GameObject("wpcam"); wp.woodpuzzlecamera.SetActive(false);
		wp.inventory = new GameObject("inventory"); wp.inventory.SetActive(false);
		go.SetActive(true);
		// Tap aims at the centre of the box's collider bounds.
		EngineHost.Tap(go);
		Assert.True(FirstPersonView.wpcam && !wp.col.enabled);
		Assert.Equal(0f, holder.transform.position.y, 3);
		wp.woodpuzzlecamera.SetActive(true);
		// Three seconds bring the holder within 0.1 of ylim.
		EngineHost.Run(3f);
		Assert.InRange(holder.transform.position.y, 0.9f, 1f);
		wp.woodpuzzlecamera.SetActive(false);
		// Eight seconds bring it back within 0.01 of its start.
		EngineHost.Run(8f);
		Assert.InRange(holder.transform.position.y, 0f, 0.01f);
		FirstPersonView.wpcam = false;
	}

	// The picture cubes are recorded row by row and each keeps its own place.
	[Fact]
	public void PictureCubesKeepTheirPlaces()
	{
		var root = new GameObject("cubes");
		root.SetActive(false);
		var main = root.AddComponent<PuzzleCubesMainClass>();
		main.picCubes = new GameObject[9];
		for (int i = 0; i < 9; i++)
		{
			main.picCubes[i] = new GameObject("cube" + i);
			// Cube i sits at column i % 3, row i / 3; cube7 is at (1, 2), so it is expected at
			// grid[2][1] with col 1.
			main.picCubes[i].transform.localPosition = new Vector3(i % 3, i / 3, 0);
		}
		root.SetActive(true);
		// One step lets the script record the cubes into its static grid before it is read.
		EngineHost.Step();
		var grid = PuzzleCubesMainClass.picCubesDataShufflePattern;
		Assert.Equal("cube7", grid[2][1].nameofCube);
		Assert.Equal(1, grid[2][1].col);
		for (int i = 0; i < 9; i++)
			Assert.Equal(new Vector3(i % 3, i / 3, 0), main.picCubes[i].transform.localPosition);
	}

	/// <summary>
	/// Angle between the lid's forward axis and world forward: 0 for an unrotated lid.
	/// </summary>
	static float Swing(GameObject lid) => Vector3.Angle(lid.transform.forward, Vector3.forward);

	// At 120 frames a second the chest lids swing as far as at 30: the buttons' chest past 100 degrees, where it
	// stops, and the key chest to about 117.
	[Fact]
	public void ChestLidsSwingAsFarAtAHighFrameRate()
	{
		// Statics survive Reset, so the chest views are set here and cleared after each check.
		FirstPersonView.chestroamcam = true; FirstPersonView.chest2roamcam = false; Cutscenes.cutscene = false;
		new GameObject("Main Camera") { tag = "MainCamera" }.AddComponent<Camera>().transform.position = new Vector3(0, 0, -5);
		var button = PlayScene.Obj("button");
		button.AddComponent<MeshRenderer>(); button.AddComponent<ButtonScript>(); button.AddComponent<BoxCollider>();
		var chest = PlayScene.Obj("chest");
		chest.AddComponent<ChestCamBehaviour>().target = PlayScene.Obj("target", null, true);
		var opener = PlayScene.Obj("ChestOpen").AddComponent<ChestOpen>();
		opener.buttons = new[] { button }; opener.lid = PlayScene.Obj("lid", null, true); opener.chest = chest;
		opener.lettercollider = PlayScene.Obj("letter", null, true).AddComponent<BoxCollider>(); opener.coincollider = PlayScene.Obj("coin", null, true).AddComponent<BoxCollider>();
		opener.lettercollider.enabled = opener.coincollider.enabled = false;
		button.SetActive(true); chest.SetActive(true); opener.gameObject.SetActive(true);
		EngineHost.Step();
		EngineHost.Tap(button);
		// A step of 1/120 s gives four times the default frames: 480 over these 4 s.
		EngineHost.Run(4f, 1f / 120f);
		Assert.InRange(Swing(opener.lid), 100f, 102f);
		FirstPersonView.chestroamcam = false;

		var inv = PlayScene.Obj("invmanager");
		var im = inv.AddComponent<InventoryManager>();
		im.inventoryitems = new[] { PlayScene.Obj("slot0", null, true), PlayScene.Obj("slot1", null, true) };
		// Slot 1 holds the key3 sprite, so the tap finds the key and shows the use-key popup.
		im.inventoryitems[0].AddComponent<UISprite>().spriteName = "Button"; im.inventoryitems[1].AddComponent<UISprite>().spriteName = "key3";
		im.inventory = PlayScene.Obj("inventory"); im.invarr = PlayScene.Obj("invarr", null, true); im.key3 = PlayScene.Obj("key3");
		inv.SetActive(true);
		var go = PlayScene.Obj("Chest3d");
		go.transform.position = new Vector3(3, 0, 0);
		go.AddComponent<BoxCollider>();
		var c3 = go.AddComponent<Chest3dSelect>();
		c3.col = go.collider; c3.invmanager = inv; c3.player = PlayScene.Obj("player", null, true);
		// Player placed 2 units in front of the chest.
		c3.player.transform.position = new Vector3(3, 0, -2);
		c3.usekeypopup = PlayScene.Obj("usekey"); c3.useawlpopup = PlayScene.Obj("useawl"); c3.nokeypopup = PlayScene.Obj("nokey");
		c3.inventory = im.inventory; c3.inventorypopup = PlayScene.Obj("popup"); c3.plpopup = PlayScene.Obj("pl"); c3.keypopup = PlayScene.Obj("kp");
		c3.lid = PlayScene.Obj("lid3", null, true); c3.key = PlayScene.Obj("key"); c3.key.AddComponent<KeyBehaviour>(); c3.fpawl = PlayScene.Obj("fpawl");
		c3.hrotate = PlayScene.Obj("h", null, true).transform; c3.vrotate = PlayScene.Obj("v", null, true).transform; c3.hrotated = PlayScene.Obj("hd", null, true).transform; c3.vrotated = PlayScene.Obj("vd", null, true).transform;
		c3.gemcollider = PlayScene.Obj("gem", null, true).AddComponent<BoxCollider>(); c3.gemcollider.enabled = false;
		go.SetActive(true);
		EngineHost.Step();
		EngineHost.Tap(go);
		Assert.True(c3.usekeypopup.activeSelf);
		c3.ClickedYes();
		// 960 frames at 1/120 s.
		EngineHost.Run(8f, 1f / 120f);
		Assert.InRange(Swing(c3.lid), 116f, 117f);
		FirstPersonView.chest3dcam = false;
	}
}
