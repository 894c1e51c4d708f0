/*
 * Tests trap scripts through the test host. Each test builds a player (or a slide or camera
 * object) and trap objects, moves the player by setting its position or calling Move, and advances
 * time with EngineHost.Step and EngineHost.Run. It then checks the static
 * DestroyScript.playerhealth and the trap's own state. Because health and other statics are shared
 * across tests, each test sets health first, and some restore globals (Time.timeScale,
 * TrolleyLever.movement, Physics.gravity) at the end. Player and Zone are also used by the scare
 * and creature tests.
 */
using UnityEngine;
using Xunit;

// The player "FP" (a CharacterController) walks into trap triggers; health is DestroyScript.playerhealth.
public class J23_TrapsTest : HostTest
{
	/// <summary>
	/// Makes an active object with a CharacterController at the given point, so it takes part from
	/// the next Step on. The name is passed through unchanged, and each test picks the one its trap
	/// expects.
	/// </summary>
	internal static GameObject Player(string name, Vector3 at)
	{
		var fp = new GameObject(name);
		fp.AddComponent<CharacterController>();
		fp.transform.position = at;
		return fp;
	}

	/// <summary>
	/// Builds the trigger box inactive so the caller can add and wire scripts before calling
	/// SetActive(true). Unity defers Awake of components added to an inactive object until
	/// activation, so the scripts wake with their fields already set.
	/// </summary>
	internal static GameObject Zone(string name, Vector3 at, Vector3 size)
	{
		var go = new GameObject(name);
		go.SetActive(false);
		var box = go.AddComponent<BoxCollider>();
		box.isTrigger = true; box.size = size;
		go.transform.position = at;
		return go;
	}

	[Fact]
	public void SpikesHurtOnEntryAndEverySecondUntilThePlayerStepsOff()
	{
		// Health is a static shared by every test, so it is set before each scenario.
		DestroyScript.playerhealth = 1f;
		var spikes = Zone("spikes", Vector3.zero, new Vector3(2, 1, 2));
		spikes.AddComponent<Animation>();
		spikes.AddComponent<SpikeTrapScript>();
		spikes.SetActive(true);
		// The player starts 5 units outside the 2 by 2 box, so the first Step checks that nothing
		// happens without contact.
		var fp = Player("FP", new Vector3(0, 0, -5));
		EngineHost.Step();
		Assert.Equal(1f, DestroyScript.playerhealth, 3);

		// Moving through the CharacterController enters the trigger, and entry costs 0.1 (1 to
		// 0.9).
		fp.GetComponent<CharacterController>().Move(new Vector3(0, 0, 5));
		EngineHost.Step();
		Assert.Equal(0.9f, DestroyScript.playerhealth, 3);
		Assert.True(spikes.animation.IsPlaying("C4D Animation Take"));
		// Standing in the spikes for 1.1 s takes another 0.25 (0.9 to 0.65).
		EngineHost.Run(1.1f);
		Assert.Equal(0.65f, DestroyScript.playerhealth, 3);

		// Teleporting off the box stops the damage: two more seconds leave health at 0.65.
		fp.transform.position = new Vector3(0, 0, 5);
		EngineHost.Run(2f);
		Assert.Equal(0.65f, DestroyScript.playerhealth, 3);
	}

	[Fact]
	public void HookTrapSpringsOnceAndHealthStopsAtZero()
	{
		// Health starts at 0.7, so a single spring costing 0.5 leaves 0.2.
		DestroyScript.playerhealth = 0.7f;
		var trap = Zone("hooks", Vector3.zero, Vector3.one * 2);
		var t = trap.AddComponent<TrapScript>();
		t.rgbd = new GameObject("body").AddComponent<Rigidbody>();
		// The body starts kinematic, and the test expects the spring to turn that off.
		t.rgbd.isKinematic = true;
		t.t1 = new GameObject("h1").AddComponent<TrapHooks>();
		t.t2 = new GameObject("h2").AddComponent<TrapHooks>();
		// Both hooks share one target transform.
		t.t1.target = t.t2.target = new GameObject("shut").transform;
		trap.SetActive(true);
		var fp = Player("FP", Vector3.zero);
		EngineHost.Step();
		Assert.Equal(0.2f, DestroyScript.playerhealth, 3);
		Assert.True(t.t1.hooked && t.t2.hooked && !t.rgbd.isKinematic);

		// Stepping out to z 9 and back in is a second entry, which must not cost anything.
		fp.transform.position = Vector3.forward * 9; EngineHost.Step();
		fp.transform.position = Vector3.zero; EngineHost.Step();
		Assert.Equal(0.2f, DestroyScript.playerhealth, 3);
	}

	[Fact]
	public void SlideRockIsDodgedByTappingTheMarkerFirst()
	{
		// A main-tagged camera exists before the loop and is reused by both passes.
		var cam = new GameObject("cam"); cam.tag = "MainCamera"; cam.AddComponent<Camera>();
		var slide = Player("SlideCamera", new Vector3(0, 0, 20));
		// The same setup runs twice: without a tap the rock costs 0.1, and with the marker tapped
		// first it costs nothing.
		foreach (bool tap in new[] { false, true })
		{
			DestroyScript.playerhealth = 1f;
			var marker = new GameObject("tap"); marker.SetActive(false);
			marker.AddComponent<BoxCollider>(); marker.AddComponent<MeshRenderer>();
			// The marker's script is linked to the slide object, and the rock reads that script.
			var ext = marker.AddComponent<TaphereExt>(); ext.scam = slide;
			marker.transform.position = new Vector3(0, 0, 10);
			marker.SetActive(true);
			var rock = Zone("rock", new Vector3(0, 0, 40), Vector3.one);
			rock.AddComponent<WpRockScript>().tapext = ext;
			rock.SetActive(true);
			EngineHost.Step();
			if (tap) EngineHost.Tap(marker);
			// Teleporting the slide object onto the rock at z 40 makes the contact.
			slide.transform.position = rock.transform.position;
			EngineHost.Step();
			Assert.Equal(tap ? 1f : 0.9f, DestroyScript.playerhealth, 3);
			slide.transform.position = new Vector3(0, 0, 20);
			// Destroying the rock and marker at once keeps the second pass from meeting the first
			// pass's objects.
			Object.DestroyImmediate(rock); Object.DestroyImmediate(marker);
		}
		// Restores the global time scale to 1 for later tests.
		Time.timeScale = 1;
	}

	[Fact]
	public void TrolleyRollsOnTheLeverAndTheHangingSpiderHurtsOnce()
	{
		DestroyScript.playerhealth = 1f;
		var cam = new GameObject("cam"); cam.tag = "MainCamera"; cam.AddComponent<Camera>();
		var lever = new GameObject("lever"); lever.SetActive(false);
		lever.AddComponent<BoxCollider>();
		var tl = lever.AddComponent<TrolleyLever>(); tl.anim = lever.AddComponent<Animation>();
		lever.transform.position = new Vector3(0, 0, 5);
		var trolley = Zone("trolley", new Vector3(0, 0, 10), Vector3.one);
		trolley.AddComponent<Rigidbody>().isKinematic = true;
		trolley.AddComponent<SpidercollisionDetection>();
		// The trolley and the lever share one Animation, and the lever holds the trolley's
		// waypoint script.
		var tw = tl.trolley = trolley.AddComponent<TrolleyWaypointMovement>(); tw.anim = tl.anim;
		var wp0 = new GameObject("wp0").transform; wp0.position = new Vector3(0, 0, 10);
		var wp1 = new GameObject("wp1").transform; wp1.position = new Vector3(0, 0, 13);
		// The trolley runs 3 units from z 10 to z 13, and the spider's tip at z 12 lies on that
		// path.
		tw.waypoints = new[] { wp0, wp1 };
		var spider = new GameObject("510 _ killer Spider-Animated"); spider.SetActive(false);
		spider.AddComponent<BoxCollider>(); spider.AddComponent<Animation>();
		var ss = spider.AddComponent<SpiderSystemScript>();
		(ss.tip = new GameObject("tip").transform).position = new Vector3(0, 0, 12);
		ss.web = new GameObject("web").transform; ss.targetscale = Vector3.one * 3; ss.speed = 2;
		trolley.SetActive(true); spider.SetActive(true); lever.SetActive(true);
		EngineHost.Step();
		// A camera at the origin faces +z, so a press and release at the centre of a 1280 by 720
		// screen aims at the lever at z 5.
		EngineHost.Press(new Vector2(640, 360)); EngineHost.Step();
		EngineHost.Release(new Vector2(640, 360)); EngineHost.Step();
		Assert.Equal("front", TrolleyLever.movement);
		Assert.True(tl.anim.IsPlaying("LeverMidToFront"));
		// For the first 0.8 s after the pull the trolley has not left wp0.
		EngineHost.Run(0.8f);
		Assert.Equal(new Vector3(0, 0, 10), trolley.transform.position);
		// Four more seconds bring it within 0.05 of wp1 with forward cleared. The spider has hit
		// only once (1 to 0.9).
		EngineHost.Run(4f);
		Assert.True(Vector3.Distance(wp1.position, trolley.transform.position) < 0.05f);
		Assert.False(tw.forward);
		Assert.Equal(0.9f, DestroyScript.playerhealth, 3);
		// Clears the static lever state for later tests.
		TrolleyLever.movement = string.Empty;
	}

	// The falling planks: a plank tapped (through the player's own camera) in slow motion costs 0.01 and breaks; a missed one costs 0.2.
	[Fact]
	public void TappedPlankBreaksTheFallAndAMissedOneHurts()
	{
		DestroyScript.playerhealth = 1f;
		// The player stays inactive until FallScript and its arrays are wired.
		var fp = new GameObject("FP"); fp.SetActive(false);
		fp.AddComponent<CharacterController>(); fp.AddComponent<AudioSource>();
		var cam = new GameObject("cam"); cam.tag = "MainCamera"; cam.AddComponent<Camera>();
		cam.transform.parent = fp.transform; cam.transform.localPosition = Vector3.up * 0.8f;
		// The child camera is pitched 90 degrees so it looks straight down at the planks below.
		cam.transform.rotation = Quaternion.Euler(90, 0, 0);
		var f = fp.AddComponent<FallScript>();
		f.gapwaypoints = new GameObject[6]; f.woodwaypoints = new GameObject[5]; f.taps = new GameObject[5];
		var planks = new GameObject[2];
		// Gap waypoints sit at y 21.5, 17.5, ... 1.5 and wood waypoints at 19.5, 15.5, ... 3.5.
		// For example, i = 1 gives a gap at 17.5 and wood at 15.5.
		for (int i = 0; i < 6; i++)
		{
			(f.gapwaypoints[i] = new GameObject("gap" + i)).transform.position = Vector3.up * (21.5f - 4 * i);
			// The sixth pass only fills the gap slot, since the wood and tap arrays hold five.
			if (i == 5) break;
			(f.woodwaypoints[i] = new GameObject("wood" + i)).transform.position = Vector3.up * (19.5f - 4 * i);
			f.taps[i] = new GameObject("tap" + i);
		}
		for (int i = 0; i < 2; i++)
		{
			// The planks sit at y 20 and 16, and their tags Plank1 and Plank2 follow the index
			// plus one.
			planks[i] = J23_TrapsTest.Zone("plank" + i, Vector3.up * (20 - 4 * i), new Vector3(3, 0.5f, 3));
			planks[i].tag = "Plank" + (i + 1);
			planks[i].AddComponent<Rigidbody>().isKinematic = true;
			planks[i].SetActive(true);
		}
		var wood = new GameObject("woodfall1"); wood.SetActive(false);
		var wf = wood.AddComponent<WoodFall>();
		(wf.break1 = new GameObject("b1")).AddComponent<AudioSource>(); wf.break2 = new GameObject("b2"); wf.break3 = new GameObject("b3");
		wood.SetActive(true);
		f.woodfall1sound = wood;
		// The fall starts at y 25, above every waypoint.
		fp.transform.position = Vector3.up * 25;
		fp.SetActive(true);
		EngineHost.Step();
		// At y 22 the player is just above the first gap at 21.5, and the first tap marker is
		// expected to show.
		fp.transform.position = Vector3.up * 22; EngineHost.Step();
		Assert.True(f.taps[0].activeSelf);
		// Tapping the plank, seen through the downward camera, hides the marker.
		EngineHost.Tap(planks[0]);
		Assert.False(f.taps[0].activeSelf);
		// With the default controller height of 2, y 20.8 reaches down to the plank at 20, and the
		// tapped landing costs 0.01.
		fp.transform.position = Vector3.up * 20.8f; EngineHost.Step();
		Assert.Equal(0.99f, DestroyScript.playerhealth, 3);
		EngineHost.Run(1f);
		Assert.True(wf.break1.activeSelf && !planks[0].rigidbody.isKinematic);

		// The second plank at 16 is never tapped, so landing on it costs 0.2 (0.99 to 0.79).
		fp.transform.position = Vector3.up * 18; EngineHost.Step(); EngineHost.Step();
		fp.transform.position = Vector3.up * 16.8f; EngineHost.Step();
		Assert.Equal(0.79f, DestroyScript.playerhealth, 3);
		// Restores default gravity for later tests.
		Physics.gravity = new Vector3(0, -9.81f, 0);
	}
}
