using System.Reflection;
using UnityEngine;
using Xunit;

// The secretary desk's picture puzzle: thirteen tiles in a chain of slots 1..13, the empty slot at 0.
public class J18_SecretaryDeskTest : HostTest
{
	static readonly string[] Tiles = { "145", "146", "147", "148", "136", "124", "112", "101", "100", "99", "98", "109", "121" };

	// Inspector stand-in: sets a public or [SerializeField] field.
	internal static void Set(object o, string field, object v) =>
		o.GetType().GetField(field, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).SetValue(o, v);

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
			var s = t.AddComponent("pCube" + Tiles[i] + "ClickScript");
			Set(s, "cam", cam);
			Set(s, "emptyObject", empty);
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
		root.SetActive(true);
		EngineHost.Step();
	}

	void Click(int slot) { EngineHost.Tap(tiles[slot - 1]); EngineHost.Run(1.2f); }

	[Fact]
	public void SlidingTilesReachThirteenAndTheCameraGoesOn()
	{
		BuildDesk();
		events.SendMessage("PicPuzzleOpen", 11f);
		for (int slot = 1; slot <= 13; slot++)
		{
			Click(slot);
			Assert.Equal(slot, emptyCubeClickScript.emptyCubeStateValue);
		}
		Assert.True(drawer.GetComponent<Animator>().GetBool("PuzzlePicDrawerClosed"));
		EngineHost.Run(3f);
		Assert.Equal(12, SecretaryCameraPositionHandlerScript.secondPositionCoroutineCheck);
		Assert.Equal(new Vector3(0, 2, 1), GameObject.Find("SecretaryRig").transform.localPosition);
		Assert.Empty(EngineHost.Errors);
	}

	[Fact]
	public void ATileMovesOnlyIntoTheEmptySlotOfAnOpenPuzzle()
	{
		BuildDesk();
		Vector3 first = tiles[0].transform.position;
		Click(1);
		Assert.Equal(0, emptyCubeClickScript.emptyCubeStateValue);
		events.SendMessage("PicPuzzleOpen", 11f);
		Click(3);
		Assert.Equal(0, emptyCubeClickScript.emptyCubeStateValue);
		Click(1);
		Assert.Equal(1, emptyCubeClickScript.emptyCubeStateValue);
		Assert.Equal(new Vector3(-4.5f, 0, 10), tiles[0].transform.position);
		Click(1);
		Assert.Equal(0, emptyCubeClickScript.emptyCubeStateValue);
		Assert.Equal(first, tiles[0].transform.position);
	}
}
