/*
 * Tests the logic cryptex and the letter dial through screen drags and taps. BuildCryptex creates
 * five rings, each with a CriptexMove and a Sequence2 whose limits are 5 below and above Code[i],
 * under an OpenLogic. When the combination is right, OpenLogic plays Open, slides the stone wall
 * and records puzzle 419. Turn presses on a ring's screen point, drags down in four equal steps
 * and releases. The letter dial test sets the text circle's angle directly and taps once for each
 * letter.
 */
using UnityEngine;
using Xunit;

// The logic cryptex: five rings turned by vertical drags (CriptexMove), each held at its angle (Sequence2) opens the lid.
public class J19_DialsAndCryptexesTest : HostTest
{
	/// <summary>
	/// Target values per ring. Each Sequence2 gets limits 5 below and above its value, so 35 and 45
	/// for ring 0, and -105 and -95 for ring 4.
	/// </summary>
	static readonly float[] Code = { 40, -40, 80, 120, -100 };

	OpenLogic logic;
	GameObject[] rings = new GameObject[5];

	void BuildCryptex()
	{
		// playAnim is static and is the success flag the asserts read, so it is cleared first.
		OpenLogic.playAnim = false;
		J18_SecretaryDeskTest.MainCamera();
		var root = new GameObject("Cryptex");
		root.SetActive(false);
		var wall = new GameObject("StoneWall");
		wall.transform.parent = root.transform;
		wall.AddComponent<AudioSource>();
		var w = wall.AddComponent<AfterWaterRoomWall>();
		w.Newlocalz = 1;
		logic = root.AddComponent<OpenLogic>();
		root.AddComponent<Animation>();
		root.AddComponent<PuzzleElementController>().puzzleID = 419;
		logic.StoneWall = w;
		// lid, cam and gem share one inactive object, so the final gem check sees it shown after
		// the open.
		logic.lid = logic.cam = logic.gem = new GameObject("lid");
		logic.lid.transform.parent = root.transform;
		logic.lid.SetActive(false);
		logic.lidt = logic.campos = root.transform;
		var seqs = new Sequence2[5];
		for (int i = 0; i < 5; i++)
		{
			var r = rings[i] = new GameObject("ring" + i);
			r.transform.parent = root.transform;
			r.transform.position = new Vector3(-3 + 1.5f * i, 0, 10);
			r.AddComponent<BoxCollider>();
			r.AddComponent<AudioSource>();
			var m = r.AddComponent<CriptexMove>();
			m.ring = m.parent = r;
			var s = seqs[i] = r.AddComponent<Sequence2>();
			s.ring = r;
			s.ringLL1 = s.ringLL2 = Code[i] - 5;
			s.ringUL1 = s.ringUL2 = Code[i] + 5;
		}
		logic.r1 = seqs[0]; logic.r2 = seqs[1]; logic.r3 = seqs[2]; logic.r4 = seqs[3]; logic.r5 = seqs[4];
		root.SetActive(true);
		EngineHost.Step();
	}

	// The player's finger: press on the ring, drag down by the angle in pixels (rate 1), lift.
	void Turn(int ring, float degrees)
	{
		Vector2 p = Camera.main.WorldToScreenPoint(rings[ring].transform.position);
		EngineHost.Press(p); EngineHost.Step();
		// Four drag points at a quarter, a half, three quarters and all of degrees, so 10, 20, 30
		// and 40 pixels for 40.
		for (int k = 1; k <= 4; k++) { EngineHost.Drag(p - new Vector2(0, degrees * k / 4)); EngineHost.Step(); }
		EngineHost.Release(p - new Vector2(0, degrees)); EngineHost.Step();
	}

	[Fact]
	public void TheRightCombinationOpensTheCryptex()
	{
		BuildCryptex();
		for (int i = 0; i < 5; i++) Turn(i, Code[i]);
		EngineHost.Run(2.5f);
		Assert.True(OpenLogic.playAnim);
		// animation is the root's Animation component, which plays the Open clip.
		Assert.True(logic.animation.IsPlaying("Open"));
		Assert.True(logic.StoneWall.Gateslide);
		Assert.Contains(419, Singleton<ProfileManager>.Instance.userProfile.SolvedPuzzleIdList);
		// 8 s more for the gem to appear.
		EngineHost.Run(8f);
		Assert.True(logic.gem.activeSelf);
		Assert.Empty(EngineHost.Errors);
	}

	[Fact]
	public void AWrongRingOrAPassingTurnDoesNotOpen()
	{
		BuildCryptex();
		for (int i = 0; i < 4; i++) Turn(i, Code[i]);
		// Ring 4 is dragged 20 past its value, so the combination is wrong and nothing opens.
		Turn(4, Code[4] + 20);
		EngineHost.Run(3f);
		Assert.False(OpenLogic.playAnim);
		// A turn back by 20, a pause, then a turn on by 30 still leaves the cryptex shut and
		// puzzle 419 unsolved.
		Turn(4, -20);
		EngineHost.Run(1f);
		Turn(4, 30);
		EngineHost.Run(3f);
		Assert.False(OpenLogic.playAnim);
		Assert.DoesNotContain(419, Singleton<ProfileManager>.Instance.userProfile.SolvedPuzzleIdList);
	}

	// The letter dial: each letter is taken by turning the dial to its angle and pressing; A sits at 0, read as 359 just below it.
	[Fact]
	public void TheLetterDialTakesItsEightLettersInOrder()
	{
		// Statics reset: the dial's done flag is off and player health is 1, so any change from a
		// wrong entry would show.
		Sequence.sequence = false;
		DestroyScript.playerhealth = 1f;
		J18_SecretaryDeskTest.MainCamera();
		var go = new GameObject("DialButton");
		go.SetActive(false);
		go.transform.position = new Vector3(0, 0, 5);
		go.AddComponent<BoxCollider>();
		var dial = go.AddComponent<Sequence>();
		dial.text_circle_obj = new GameObject("TextCircle").transform;
		dial.textg = new GameObject("G"); dial.texto = new GameObject("O"); dial.textl = new GameObject("L"); dial.textg2 = new GameObject("G2");
		dial.texto2 = new GameObject("O2"); dial.textt = new GameObject("T"); dial.texth = new GameObject("H"); dial.texta = new GameObject("A");
		dial.script = new GameObject("SpikeTile").AddComponent<SpikeTileScript>();
		dial.script.gameObject.SetActive(false);
		go.SetActive(true);
		// Eight angles, one per letter in the order of the text fields set above, ending with 359
		// for A.
		foreach (float angle in new float[] { 126, 234, 144, 126, 234, 36, 342, 359 })
		{
			dial.text_circle_obj.eulerAngles = new Vector3(0, angle, 0);
			EngineHost.Tap(go);
		}
		Assert.True(Sequence.sequence);
		// A correct entry leaves the spike tile down and the player's health unchanged.
		Assert.False(dial.script.rise);
		Assert.Equal(1f, DestroyScript.playerhealth);
	}
}
