/*
 * Tests the book scene. The scene list is registered and Tunnel is loaded. A button tap moves the
 * game to the Book scene, carrying the inventory sprites and the coin count into static
 * MegaBookInv fields, and OnBack returns with them. Other tests cover page turns and the
 * double-click zoom under a camera looking down. Inventory builds a MegaBookInv whose eight slots
 * are UISprite children named 1 to 8.
 */
using UnityEngine;
using Xunit;

public class J27_GemBookTest : HostTest
{
	/// <summary>
	/// Wraps HintScene.Node and applies the active flag after the node is made.
	/// </summary>
	static GameObject Node(string name, GameObject parent = null, bool active = true)
	{
		var g = HintScene.Node(name, parent);
		g.SetActive(active);
		return g;
	}

	/// <summary>
	/// Each slot is fetched by name through Scenes.Child.
	/// </summary>
	static MegaBookInv Inventory()
	{
		var inv = Node("MegaBookInv").AddComponent<MegaBookInv>();
		inv.cpInvItem1 = Scenes.Child<UISprite>(inv.gameObject, "1"); inv.cpInvItem2 = Scenes.Child<UISprite>(inv.gameObject, "2");
		inv.cpInvItem3 = Scenes.Child<UISprite>(inv.gameObject, "3"); inv.cpInvItem4 = Scenes.Child<UISprite>(inv.gameObject, "4");
		inv.cpInvItem5 = Scenes.Child<UISprite>(inv.gameObject, "5"); inv.cpInvItem6 = Scenes.Child<UISprite>(inv.gameObject, "6");
		inv.cpInvItem7 = Scenes.Child<UISprite>(inv.gameObject, "7"); inv.cpInvItem8 = Scenes.Child<UISprite>(inv.gameObject, "8");
		return inv;
	}

	[Fact]
	public void TheBookOpensTurnsAPageAndReturnsWithTheInventory()
	{
		// Registers the scene list so LoadLevel can find Tunnel and Book.
		EngineHost.SetScenes(Scenes.List);
		Application.LoadLevel("Tunnel"); EngineHost.Step();
		Cutscenes.cutscene = false;
		// These values, 7 coins and "key" in slot one, are expected to reach the book scene.
		InventoryManager.coincounter = 7;
		var inv = Inventory();
		inv.cpInvItem1.spriteName = "key";
		var click = Node("BookButton", null, false).AddComponent<MegaBookClick>();
		click.fallCam = Node("FallCam", null, false); click.fallanimCam = Node("FallAnimCam", null, false);
		click.fp = Node("FP"); click.walkcam = Node("WalkCam", click.fp);
		click.inventory = Node("Inventory", null, false); click.inventorypopup = Node("InventoryPopup", null, false);
		click.megabook = inv;
		click.fp.transform.position = new Vector3(3, 0, 4);
		click.gameObject.SetActive(true);
		EngineHost.Step();

		// Calls the button's handler directly, as its tap would.
		click.OnClick(); // the book button's tap
		EngineHost.Step();
		Assert.Equal("Book", Application.loadedLevelName);
		Assert.Equal("key", MegaBookInv.invitem1);
		Assert.Equal(7, MegaBookInv.coincounter);

		// A main camera 2 units above the origin looks straight down on the book.
		var cam = Scenes.Tagged("Main Camera", "MainCamera").AddComponent<Camera>();
		cam.transform.position = new Vector3(0, 2, 0);
		cam.transform.rotation = Quaternion.Euler(90, 0, 0);
		var control = Node("BookControl").AddComponent<MegaBookMouseControl>();
		control.book = Node("Book").AddComponent<MegaBookBuilder>();
		control.prevcollider = Node("Prev").AddComponent<BoxCollider>();
		// The previous-page collider sits at x -2, and the next one stays at the origin under the
		// camera.
		control.prevcollider.transform.position = new Vector3(-2, 0, 0);
		control.nextcollider = Node("Next").AddComponent<BoxCollider>();
		var back = Node("Back").AddComponent<OnBack>();
		EngineHost.Step();
		// Tapping next turns to page 1 within half a second.
		EngineHost.Tap(control.nextcollider.gameObject);
		EngineHost.Run(0.5f);
		Assert.Equal(1f, control.book.page);
		// One step of zoom brings the camera to about y 0.775 and clears the flag.
		MegaBookControl.zoomin = true;
		EngineHost.Step();
		Assert.InRange(cam.transform.position.y, 0.77f, 0.78f);
		Assert.False(MegaBookControl.zoomin);
		MegaBookMouseControl.cameraposition = 0.8f;

		InventoryManager.coincounter = 0; // the book keeps its own copy
		back.OnMouseDown();
		EngineHost.Step();
		Assert.Equal("Tunnel", Application.loadedLevelName);
		var back_inv = Inventory();
		// A fresh inventory loads the saved slot back, and the coin count returns to 7.
		back_inv.LoadInv();
		Assert.Equal("key", back_inv.cpInvItem1.spriteName);
		Assert.Equal(7, InventoryManager.coincounter);
		// Clears the static start flag for later tests.
		MegaBookClick.startmegabook = false;
	}

	/// <summary>
	/// Two press and release pairs on consecutive frames, then half a second for the camera to
	/// settle.
	/// </summary>
	static void DoubleClick(Vector2 at)
	{
		for (int i = 0; i < 2; i++) { EngineHost.Press(at); EngineHost.Step(); EngineHost.Release(at); EngineHost.Step(); }
		EngineHost.Run(0.5f);
	}

	[Fact]
	public void TheBookButtonShowsAfterTheFallAndADoubleClickZoomsInAndBackOut()
	{
		EngineHost.SetScenes(Scenes.List);
		Application.LoadLevel("Tunnel"); EngineHost.Step();
		var click = Node("BookButton", null, false).AddComponent<MegaBookClick>();
		click.fallCam = Node("FallCam"); click.fallanimCam = Node("FallAnimCam", null, false);
		click.fp = Node("FP", null, false);
		click.gameObject.SetActive(true);
		EngineHost.Step();
		// The button is expected to show once the fall camera is off and the player is on.
		click.fallCam.SetActive(false); click.fp.SetActive(true); // the fall is over
		EngineHost.Step();
		Assert.True(click.gameObject.activeSelf && click.showed);

		controlfire.showbook = true; MegaBookControl.zoomclicked = false;
		var cam = Scenes.Tagged("Main Camera", "MainCamera").AddComponent<Camera>();
		cam.transform.position = new Vector3(0, 2, 0);
		cam.transform.rotation = Quaternion.Euler(90, 0, 0);
		Node("BookControl").AddComponent<MegaBookMouseControl>();
		EngineHost.Step();
		// The point a quarter across and three quarters up the screen, the upper left of the book.
		var topLeft = new Vector2(Screen.width * 0.25f, Screen.height * 0.75f);
		DoubleClick(topLeft);
		// The first double click zooms to a fixed spot and sets zoomclicked. The second returns to
		// (0, 2, 0) and clears it.
		Assert.Equal(new Vector3(-0.46f, 0.8f, 0.33f), cam.transform.position);
		Assert.True(MegaBookControl.zoomclicked); // page turns wait
		DoubleClick(topLeft);
		Assert.Equal(new Vector3(0, 2, 0), cam.transform.position);
		Assert.False(MegaBookControl.zoomclicked);
	}
}
