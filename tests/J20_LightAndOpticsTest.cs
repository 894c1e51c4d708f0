/*
 * Tests four light and optics puzzles by wiring their objects by hand and driving them with taps,
 * drags and animation events sent as messages. The telescope tests tap the body to swap the
 * first-person camera for the telescope camera, then swipe to turn the pivot. They check whether
 * the solver records puzzle 420 and returns the view. The sundial test steps through two triggers
 * with taps and StepFinished events. The laser test lights five cubes once a LaserD body reaches
 * the sensor, then follows the camera flight to the result.
 */
using UnityEngine;
using Xunit;

// The telescope: a tap opens its view (TelescopeScript), drags turn it (RotateTelescope), aimed at the target it solves (TelescopeSolverScript).
public class J20_LightAndOpticsTest : HostTest
{
	GameObject fp, telecam, scope, lens;

	void BuildTelescope()
	{
		// Static flags reset, so the view starts closed and no cutscene blocks taps.
		SwitchTelescopeView.telcam = false;
		Cutscenes.cutscene = false;
		fp = J18_SecretaryDeskTest.MainCamera();
		var root = new GameObject("Telescope");
		root.SetActive(false);
		var ui = new GameObject("UI Root");
		ui.transform.parent = root.transform;
		var back = new GameObject("Back");
		back.transform.parent = ui.transform;
		ui.AddComponent<GameSceneUIManager>().backButtonScript = back.AddComponent<BackButtonScript>();
		var trigger = back.AddComponent<UIEventTrigger>();
		// The back button's click calls HideBackButton, and the solver receives this same trigger
		// as its backButton.
		trigger.onClick.Add(new EventDelegate(back.GetComponent<BackButtonScript>(), "HideBackButton"));
		telecam = new GameObject("TeleCam");
		telecam.transform.parent = root.transform;
		telecam.SetActive(false);
		var tc = telecam.AddComponent<Camera>();
		scope = new GameObject("TelescopeBody");
		scope.transform.parent = root.transform;
		scope.transform.position = new Vector3(0, 0, 5);
		scope.AddComponent<BoxCollider>();
		var ts = scope.AddComponent<TelescopeScript>();
		ts.inventory = new GameObject("inventory"); ts.inventory.SetActive(false);
		ts.inventorypopup = ts.inventory; ts.fp = fp; ts.telecam = tc;
		lens = new GameObject("TelescopePivot");
		lens.transform.parent = root.transform;
		lens.AddComponent<RotateTelescope>().asrc = lens.AddComponent<AudioSource>();
		lens.AddComponent<PuzzleElementController>().puzzleID = 420;
		var solver = lens.AddComponent<TelescopeSolverScript>();
		// The solver is set for y 330 and z 15, with a range of 2.
		solver.y_rot = 330; solver.z_rot = 15; solver.range = 2;
		solver.zoomin_sound = scope.AddComponent<AudioSource>();
		solver.zoomin_sound.clip = Resources.Load<AudioClip>("zoomin");
		solver.telescopeCamera = tc;
		solver.selectCollider = scope.GetComponent<BoxCollider>();
		solver.backButton = trigger;
		root.SetActive(true);
		EngineHost.Step();
	}

	// A one-finger drag of 30 frames, (dx, dy) pixels a frame.
	static void Swipe(float dx, float dy)
	{
		// Starts at screen point (640, 200). Thirty frames of (30, 5) move it 900 pixels right and
		// 150 up.
		var p = new Vector2(640, 200);
		EngineHost.Press(p); EngineHost.Step();
		for (int k = 0; k < 30; k++) { p += new Vector2(dx, dy); EngineHost.Drag(p); EngineHost.Step(); }
		EngineHost.Release(p); EngineHost.Step();
	}

	[Fact]
	public void AimingTheTelescopeSolvesItAndClosesTheView()
	{
		BuildTelescope();
		EngineHost.Tap(scope);
		Assert.True(SwitchTelescopeView.telcam);
		Assert.True(telecam.activeSelf);
		Assert.False(fp.activeSelf);
		Swipe(30, 5);
		// The swipe alone solves the puzzle; no extra frames are needed.
		Assert.True(lens.GetComponent<TelescopeSolverScript>().isSolved);
		Assert.Contains(420, Singleton<ProfileManager>.Instance.userProfile.SolvedPuzzleIdList);
		// 2 s for the solved telescope to close its view and bring the first-person camera back.
		EngineHost.Run(2f);
		Assert.False(SwitchTelescopeView.telcam);
		Assert.True(fp.activeSelf);
		Assert.False(telecam.activeSelf);
		// The body's collider is switched off, so the solved telescope can't be opened again.
		Assert.False(scope.GetComponent<BoxCollider>().enabled);
		Assert.Empty(EngineHost.Errors);
	}

	[Fact]
	public void TheTelescopeTurnsOnlyInItsViewAndAWrongAimDoesNotSolve()
	{
		BuildTelescope();
		// Swiping before the view is open leaves the pivot at identity.
		Swipe(30, 5);
		Assert.Equal(Quaternion.identity, lens.transform.localRotation);
		EngineHost.Tap(scope);
		Swipe(-30, 5);
		// A leftward swipe turns the pivot to about y 30, which is not the 330 the solver is set
		// for.
		Assert.InRange(lens.transform.localEulerAngles.y, 28f, 32f);
		EngineHost.Run(2f);
		Assert.False(lens.GetComponent<TelescopeSolverScript>().isSolved);
		Assert.DoesNotContain(420, Singleton<ProfileManager>.Instance.userProfile.SolvedPuzzleIdList);
	}

	// The sundial shows one trigger at a time: a click steps the animator and hides them all until the step's end event shows the next.
	[Fact]
	public void SundialStepsThroughItsTriggersToTheCoin()
	{
		var cam = J18_SecretaryDeskTest.MainCamera().GetComponent<Camera>();
		var go = new GameObject("Sundial");
		go.SetActive(false);
		var sd = go.AddComponent<SundialPuzzleController>();
		sd.puzzleAnimator = go.AddComponent<Animator>();
		sd.puzzleCamera = cam;
		sd.coinAnim = new GameObject("coin");
		sd.triggerlist = new PuzzleTrigger[2];
		sd.soundList = new AudioSource[2];
		for (int i = 0; i < 2; i++)
		{
			var t = new GameObject("trigger" + i);
			// Triggers sit 5 units in front of the camera, one unit to the left and one to the
			// right, so taps at their screen points hit them.
			t.transform.position = cam.transform.position + cam.transform.forward * 5 + new Vector3(i * 2 - 1, 0, 0);
			t.AddComponent<BoxCollider>();
			sd.triggerlist[i] = t.AddComponent<PuzzleTrigger>();
			sd.triggerlist[i].controller = sd; sd.triggerlist[i].index = i;
			sd.soundList[i] = t.AddComponent<AudioSource>();
		}
		go.SetActive(true);
		EngineHost.Step();
		var t0 = sd.triggerlist[0].gameObject; var t1 = sd.triggerlist[1].gameObject;
		// At start only the first trigger is shown, and the coin is hidden.
		Assert.True(t0.activeSelf && !t1.activeSelf && !sd.coinAnim.activeSelf);
		EngineHost.Tap(t0);
		Assert.Equal(1, sd.puzzleAnimator.GetInteger("state"));
		Assert.False(t0.activeSelf || t1.activeSelf);
		// Sent as the animation event would be, carrying the number of the step that finished.
		go.SendMessage("StepFinished", 1);
		Assert.True(t1.activeSelf && !t0.activeSelf);
		EngineHost.Tap(t1);
		Assert.Equal(2, sd.puzzleAnimator.GetInteger("state"));
		go.SendMessage("StepFinished", 2);
		// After the last step no trigger shows, and the puzzle isn't solved until the SolvedPuzzle
		// event arrives.
		Assert.False(t0.activeSelf || t1.activeSelf || sd.isSolved);
		go.SendMessage("SolvedPuzzle");
		Assert.True(sd.isSolved && sd.coinAnim.activeSelf);
		Assert.Empty(EngineHost.Errors);
	}

	// Five cubes lit by taps once the laser reaches them fly the camera (a TweenTransform); the flight's end, handed to
	// ActivateDLaser as the scene's onFinished does, shows the result and a second later puts the camera back.
	[Fact]
	public void LightingTheFiveCubesFliesTheCameraThenShowsTheResult()
	{
		J18_SecretaryDeskTest.MainCamera();
		var seq = new GameObject("SculptureD"); seq.SetActive(false);
		seq.AddComponent<SculptureDSequence>().sequence = true; // the sculpture puzzle before this one is done
		var sensor = new GameObject("LightCD");
		// The sensor is at y 10, away from the cubes; it reacts once the LaserD body below is
		// placed on it.
		sensor.transform.position = new Vector3(0, 10, 0);
		sensor.AddComponent<BoxCollider>().isTrigger = true;
		var cd = sensor.AddComponent<LightCDCollider>(); cd.seq = seq.GetComponent<SculptureDSequence>();
		var go = new GameObject("DLasers"); go.SetActive(false);
		var d = go.AddComponent<ActivateDLaser>();
		var cubes = new LaserCube1[5];
		var lasers = new GameObject[5];
		for (int i = 0; i < 5; i++)
		{
			var c = new GameObject("cube" + i);
			c.transform.position = new Vector3(i * 2 - 4, 0, 10);
			c.AddComponent<BoxCollider>();
			// Each cube checks this sensor before it reacts to a tap.
			cubes[i] = c.AddComponent<LaserCube1>(); cubes[i].canTouch = cd;
			lasers[i] = new GameObject("laser" + i); lasers[i].SetActive(false);
		}
		d.c1 = cubes[0]; d.c2 = cubes[1]; d.c3 = cubes[2]; d.c4 = cubes[3]; d.c5 = cubes[4];
		d.laser1 = lasers[0]; d.laser2 = lasers[1]; d.laser3 = lasers[2]; d.laser4 = lasers[3]; d.laser5 = lasers[4];
		d.ResultObj = new GameObject("Result"); d.ResultObj.SetActive(false);
		d.cpa = new GameObject("FlightCam"); d.cpa.SetActive(false);
		var flight = d.cpa.AddComponent<TweenTransform>();
		// The flight stays disabled until all five cubes are lit, then runs for 2 s towards (0, 3,
		// 4).
		flight.enabled = false; flight.duration = 2f;
		flight.from = new GameObject("From").transform; flight.to = new GameObject("To").transform;
		flight.to.position = new Vector3(0, 3, 4);
		flight.onFinished.Add(new EventDelegate(d, "cpa_AnimationFinishedEvent"));
		go.SetActive(true);
		EngineHost.Tap(cubes[0].gameObject);
		Assert.False(lasers[0].activeSelf); // not yet reached by the laser
		var beam = new GameObject("LaserD") { tag = "LaserD" };
		beam.transform.position = sensor.transform.position;
		// Unity trigger contacts need a Rigidbody on one side; a kinematic one stays where it is
		// put.
		beam.AddComponent<BoxCollider>(); beam.AddComponent<Rigidbody>().isKinematic = true;
		EngineHost.Step();
		foreach (LaserCube1 c in cubes) EngineHost.Tap(c.gameObject);
		Assert.True(System.Array.TrueForAll(lasers, l => l.activeSelf) && d.isSolved && flight.enabled);
		// At 1.5 s the 2 s flight is still running, so the result is hidden.
		EngineHost.Run(1.5f);
		Assert.False(d.ResultObj.activeSelf);
		// By 2.1 s the flight has ended at (0, 3, 4) and the result shows.
		EngineHost.Run(0.6f);
		Assert.True(d.ResultObj.activeSelf);
		Assert.Equal(new Vector3(0, 3, 4), d.cpa.transform.position);
		// 1.1 s later, past the one-second delay, the camera is back at the origin where it
		// started.
		EngineHost.Run(1.1f);
		Assert.Equal(Vector3.zero, d.cpa.transform.position);
		Assert.Empty(EngineHost.Errors);
	}
}
