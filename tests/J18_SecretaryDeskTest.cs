/*
 * Drives two secretary desk puzzles by building their objects in code and tapping them. The desk
 * test places thirteen tiles in a row 0.7 units apart to the right of an empty cube, each with its
 * own click script chosen by name. It checks that emptyCubeClickScript.emptyCubeStateValue counts
 * the slides from 0 to 13, after which the picture drawer closes and the camera rig moves to its
 * upper front node. The pistol tests use Wire to fill every unset GameObject field, then tap parts
 * in order and check the statics that each script shares with the camera orbit and the animator
 * events. Many of these scripts keep their progress in static fields, so every build resets them
 * first.
 */
using System.Reflection;
using UnityEngine;
using Xunit;

// The secretary desk's picture puzzle: thirteen tiles in a chain of slots 1..13, the empty slot at 0.
public class J18_SecretaryDeskTest : HostTest
{
	/// <summary>
	/// The name parts of the thirteen click scripts in slot order: tile i sits in slot i + 1 and
	/// gets the component named "pCube" + Tiles[i] + "ClickScript".
	/// </summary>
	static readonly string[] Tiles = { "145", "146", "147", "148", "136", "124", "112", "101", "100", "99", "98", "109", "121" };

	// Inspector stand-in: sets a public or [SerializeField] field.
	internal static void Set(object o, string field, object v) =>
		o.GetType().GetField(field, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).SetValue(o, v);

	/// <summary>
	/// The MainCamera tag lets Camera.main find this camera.
	/// </summary>
	internal static GameObject MainCamera()
	{
		var cam = new GameObject("Camera");
		cam.tag = "MainCamera";
		cam.AddComponent<Camera>();
		return cam;
	}

	GameObject cam, events, drawer;
	GameObject[] tiles = new GameObject[13];

	void BuildDesk()
	{
		// Statics shared by the desk scripts: the empty slot is 0, no slide is running, the puzzle
		// is closed, and the camera step counter is 10, which the first test expects to reach 12
		// once the puzzle completes.
		emptyCubeClickScript.emptyCubeStateValue = 0;
		emptyCubeClickScript.isAnimating = false;
		AnimatorControllerEventHandler.picPuzzleOpen = 0;
		SecretaryCameraPositionHandlerScript.secondPositionCoroutineCheck = 10;
		cam = MainCamera();
		var root = new GameObject("Secretary");
		root.SetActive(false);
		events = new GameObject("SecretaryMain");
		events.transform.parent = root.transform;
		events.AddComponent<AnimatorControllerEventHandler>();
		drawer = new GameObject("PicDrawer");
		drawer.transform.parent = root.transform;
		drawer.AddComponent<Animator>();
		var empty = new GameObject("emptyCube");
		empty.transform.parent = root.transform;
		// The empty cube stands at x = -4.5, which is slot 0. Tile i goes at -4.5 + 0.7(i + 1), so
		// tile 0 is at -3.8 and tile 12 at 4.6.
		empty.transform.localPosition = new Vector3(-4.5f, 0, 10);
		empty.AddComponent<emptyCubeClickScript>();
		for (int i = 0; i < 13; i++)
		{
			var t = tiles[i] = new GameObject("pCube" + Tiles[i]);
			t.transform.parent = root.transform;
			t.transform.localPosition = new Vector3(-4.5f + 0.7f * (i + 1), 0, 10);
			t.transform.localScale = Vector3.one * 0.6f;
			t.AddComponent<BoxCollider>();
			t.AddComponent<AudioSource>();
			// Added by type name, because each tile has its own script class.
			var s = t.AddComponent("pCube" + Tiles[i] + "ClickScript");
			Set(s, "cam", cam);
			Set(s, "emptyObject", empty);
			// Only the last tile gets the drawer's animator holder; its slide closes the drawer.
			if (i == 12) Set(s, "animatorHolderSecretaryMain", drawer);
		}
		var rig = new GameObject("SecretaryRig");
		rig.transform.parent = root.transform;
		var h = rig.AddComponent<SecretaryCameraPositionHandlerScript>();
		var def = new GameObject("Default"); def.transform.parent = root.transform;
		var up = new GameObject("UpperFront"); up.transform.parent = root.transform;
		up.transform.localPosition = new Vector3(0, 2, 1);
		Set(h, "cameraPositionDefault", def);
		Set(h, "UpperFrontPosition", up);
		// Activated once everything is parented and set, so all start-up code runs in the one step
		// below.
		root.SetActive(true);
		EngineHost.Step();
	}

	/// <summary>
	/// Slots are numbered from 1 here, so slot n is tiles[n - 1]. The 1.2 s wait lets a slide
	/// finish before the next tap.
	/// </summary>
	void Click(int slot) { EngineHost.Tap(tiles[slot - 1]); EngineHost.Run(1.2f); }

	[Fact]
	public void SlidingTilesReachThirteenAndTheCameraGoesOn()
	{
		BuildDesk();
		// The PicPuzzleOpen event, carrying 11, opens the puzzle. Until then tiles ignore taps, as
		// the second test checks.
		events.SendMessage("PicPuzzleOpen", 11f);
		for (int slot = 1; slot <= 13; slot++)
		{
			Click(slot);
			// Each tap moves the next tile into the empty slot, so after tapping slot n the empty
			// slot is n.
			Assert.Equal(slot, emptyCubeClickScript.emptyCubeStateValue);
		}
		Assert.True(drawer.GetComponent<Animator>().GetBool("PuzzlePicDrawerClosed"));
		EngineHost.Run(3f);
		// After 3 s the camera step has gone from 10 to 12, and the rig sits at the UpperFront
		// node's local position (0, 2, 1).
		Assert.Equal(12, SecretaryCameraPositionHandlerScript.secondPositionCoroutineCheck);
		Assert.Equal(new Vector3(0, 2, 1), GameObject.Find("SecretaryRig").transform.localPosition);
		Assert.Empty(EngineHost.Errors);
	}

	[Fact]
	public void ATileMovesOnlyIntoTheEmptySlotOfAnOpenPuzzle()
	{
		BuildDesk();
		Vector3 first = tiles[0].transform.position;
		// Before the puzzle opens, tapping slot 1 leaves the empty slot at 0.
		Click(1);
		Assert.Equal(0, emptyCubeClickScript.emptyCubeStateValue);
		events.SendMessage("PicPuzzleOpen", 11f);
		// Slot 3 is not next to the empty slot 0, so it doesn't move.
		Click(3);
		Assert.Equal(0, emptyCubeClickScript.emptyCubeStateValue);
		Click(1);
		Assert.Equal(1, emptyCubeClickScript.emptyCubeStateValue);
		// Tile 1 now fills the empty cube's place at x = -4.5. Tapping it again sends it back to
		// its start and the empty slot back to 0.
		Assert.Equal(new Vector3(-4.5f, 0, 10), tiles[0].transform.position);
		Click(1);
		Assert.Equal(0, emptyCubeClickScript.emptyCubeStateValue);
		Assert.Equal(first, tiles[0].transform.position);
	}
}

// The pistol assembly: a part goes out at its stage, is picked in free orbit, and comes back.
public class J18_SecretaryPistolTest : HostTest
{
	const BindingFlags All = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static | BindingFlags.Instance;
	GameObject root, main, cam;

	/// <summary>
	/// Sets each named static field to a boxed int 0. SetValue throws for a field of another type,
	/// so this only works on int fields.
	/// </summary>
	static void Zero(System.Type t, params string[] names)
	{
		foreach (var n in names) t.GetField(n, All).SetValue(null, 0);
	}

	/// <summary>
	/// A small tappable part under the root, with a collider and its own AudioSource.
	/// </summary>
	GameObject Part(string name, Vector3 pos)
	{
		var g = new GameObject(name);
		g.transform.parent = root.transform;
		g.transform.position = pos;
		g.transform.localScale = Vector3.one * 0.1f;
		g.AddComponent<BoxCollider>();
		g.AddComponent<AudioSource>();
		return g;
	}

	// Inspector stand-in: the camera, the animator holder, and a waypoint for every other empty GameObject field.
	void Wire(MonoBehaviour s)
	{
		// Only fields that are still null are filled, so anything set before Wire is kept. Each
		// extra field gets a new object at local (0, 0.1, -0.4).
		foreach (var f in s.GetType().GetFields(All))
			if (f.FieldType == typeof(GameObject) && f.GetValue(s) == null)
			{
				if (f.Name == "cam") { f.SetValue(s, cam); continue; }
				if (f.Name == "animatorHolderSecretaryMain") { f.SetValue(s, main); continue; }
				var p = new GameObject(f.Name); p.transform.parent = root.transform;
				p.transform.localPosition = new Vector3(0, 0.1f, -0.4f);
				f.SetValue(s, p);
			}
	}

	void BuildRig()
	{
		// Every public static field of the event handler is set to 0f, which only works while each
		// of them is a float.
		foreach (var f in typeof(AnimatorControllerEventHandler).GetFields(BindingFlags.Public | BindingFlags.Static)) f.SetValue(null, 0f);
		Zero(typeof(SecretaryCameraPositionHandlerScript), "secondPositionCoroutineCheck");
		// Orbit reset: internalcheck starts at 1, and the tests expect 3 once a part is out in
		// free orbit.
		OrbitAroundTheHandleSecretaryCamera.OrbitState = 0;
		OrbitAroundTheHandleSecretaryCamera.internalcheck = 1;
		root = new GameObject("Secretary");
		root.SetActive(false);
		main = new GameObject("SecretaryMain");
		main.transform.parent = root.transform;
		main.AddComponent<AnimatorControllerEventHandler>();
		main.AddComponent<Animator>();
		cam = J18_SecretaryDeskTest.MainCamera();
		cam.transform.parent = root.transform;
		Wire(cam.AddComponent<SecretaryCameraPositionHandlerScript>());
		cam.AddComponent<OrbitAroundTheHandleSecretaryCamera>().target = new GameObject("Handle").transform;
	}

	[Fact]
	public void PaddleDrawerAndPipesPartLeadToDrawerOneDone()
	{
		Zero(typeof(PistolPipesScript), "coroutineCheck", "coroutineCheck1", "drawerOneDoneCheck");
		Zero(typeof(pipesPistolClickOnColliderScript), "objectwhat");
		Zero(typeof(LowerDrawerC1Script), "internalCheck");
		BuildRig();
		var anim = main.GetComponent<Animator>();
		var paddle = Part("LeftLowerPaddle", new Vector3(-0.3f, 0, 0));
		Wire(paddle.AddComponent<LeftLowerPaddleScript>());
		var drawer = Part("LowerDrawerC1", new Vector3(0.3f, 0, 0));
		Wire(drawer.AddComponent<LowerDrawerC1Script>());
		var pipes = Part("PistolPipes", new Vector3(0, -0.2f, 0.5f));
		var pp = pipes.AddComponent<PistolPipesScript>();
		Wire(pp);
		// The permanent pipes start hidden and should show once the loose pipes go back in.
		pp.pistolPipesPermanent1.SetActive(false);
		var pick = Part("pipesPick", new Vector3(0, 0, 0.5f));
		Wire(pick.AddComponent<pipesPistolClickOnColliderScript>());
		root.SetActive(true);
		EngineHost.Step();

		// Tapped before the paddle, the drawer doesn't respond.
		EngineHost.Tap(drawer);
		Assert.False(anim.GetBool("LowerDrawerC1Pressed"));
		EngineHost.Tap(paddle);
		Assert.True(anim.GetBool("LeftLowerPaddlePressed"));
		// Animation end events are sent by hand, carrying the value the clip would pass.
		main.SendMessage("LeftLowerPaddleAnimationDone", 1f);
		EngineHost.Run(3f);
		EngineHost.Tap(drawer);
		Assert.True(anim.GetBool("LowerDrawerC1Pressed"));
		main.SendMessage("LowerDrawerC1", 2f);
		EngineHost.Run(3f);
		// After the drawer's event and 3 s, the camera step counter stands at 4.
		Assert.Equal(4, SecretaryCameraPositionHandlerScript.secondPositionCoroutineCheck);

		// Before the pipes are taken out, tapping the pick collider does nothing.
		EngineHost.Tap(pick);
		Assert.True(pick.activeSelf);
		EngineHost.Tap(pipes);
		// 10 s lets the camera reach free orbit, shown by internalcheck 3.
		EngineHost.Run(10f);
		Assert.Equal(3, OrbitAroundTheHandleSecretaryCamera.internalcheck);
		EngineHost.Tap(pick);
		// Picking sets objectwhat to 1 for the pipes and hides the pick collider.
		Assert.Equal(1, pipesPistolClickOnColliderScript.objectwhat);
		Assert.False(pick.activeSelf);
		// 12 s for the part to go back: drawerOneDoneCheck becomes 1, the permanent pipes show and
		// the loose ones hide.
		EngineHost.Run(12f);
		Assert.Equal(1, PistolPipesScript.drawerOneDoneCheck);
		Assert.True(pp.pistolPipesPermanent1.activeSelf);
		Assert.False(pipes.activeSelf);
		Assert.Empty(EngineHost.Errors);
	}

	[Fact]
	public void TheRoundWoodCompletesThePistolAndOnlyThenItIsPickedUp()
	{
		Zero(typeof(PistolLowerRoundWoodScript), "coroutineCheck", "coroutineCheck1", "RoundWoodDoneCheck");
		Zero(typeof(LowerRoundWoodColliderScript), "objectwhat");
		Zero(typeof(PistolCompletionTouchDisappearForInventoryScript), "internalCheckInventory");
		BuildRig();
		var wood = Part("PistolLowerRoundWood", new Vector3(0, -0.2f, 0.5f));
		var rw = wood.AddComponent<PistolLowerRoundWoodScript>();
		Wire(rw);
		var pick = rw.RoundWoodGameObject = Part("roundWoodPick", new Vector3(0, 0, 0.5f));
		pick.SetActive(false);
		Wire(pick.AddComponent<LowerRoundWoodColliderScript>());
		var gun = Part("PickUpGun", new Vector3(0.2f, 0, 0.5f));
		var pu = gun.AddComponent<PickUpGunPistolScript>();
		Wire(pu);
		var pc = root.AddComponent<PistolCompletionTouchDisappearForInventoryScript>();
		Wire(pc);
		pc.barrelGun.SetActive(false);
		// The round wood is the only listed pistol part for both the completion script and the
		// pick-up script.
		pc.pistolParts = pu.allparts = new[] { wood };
		root.SetActive(true);
		// The camera step is set straight to 28, the stage this test starts from.
		SecretaryCameraPositionHandlerScript.secondPositionCoroutineCheck = 28;
		EngineHost.Step();

		// Tapping the gun before the pistol is complete leaves the wood in place.
		EngineHost.Tap(gun);
		Assert.True(wood.activeSelf);
		EngineHost.Tap(wood);
		EngineHost.Run(12f);
		Assert.True(pick.activeSelf);
		Assert.Equal(3, OrbitAroundTheHandleSecretaryCamera.internalcheck);
		EngineHost.Tap(pick);
		// The round wood pick sets objectwhat to 13.
		Assert.Equal(13, LowerRoundWoodColliderScript.objectwhat);
		EngineHost.Run(12f);
		Assert.Equal(1, PistolLowerRoundWoodScript.RoundWoodDoneCheck);
		Assert.False(wood.activeSelf);
		Assert.True(pc.barrelGun.activeSelf);
		// The wood is shown again by hand so the next tap can be seen to hide it: with the pistol
		// complete, tapping the gun picks it up and hides its parts.
		wood.SetActive(true);
		EngineHost.Tap(gun);
		Assert.False(wood.activeSelf);
		Assert.Empty(EngineHost.Errors);
	}
}
