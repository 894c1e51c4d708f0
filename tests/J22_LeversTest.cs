/*
 * Works lever, gate, door and table puzzles by tapping their colliders through EngineHost and
 * running frames. It then reads the puzzle flags, the positions and the static health and cutscene
 * values. BuildScene wires seven statues, each with ten level marks 0.1 apart, to a row of rise
 * cubes, plus a spike tile and the lever that checks all seven. SetLevels taps each rise cube
 * until its statue's level string reaches the wanted digit. The other tests build their own
 * objects and clear the statics they set, since EngineHost.Reset leaves those.
 */
using UnityEngine;
using Xunit;

// J22: the statue-base water puzzle. Seven water cubes raised by taps on their rise cubes; the lever checks 3,1,4,1,5,9,2.
public class J22_LeversTest : HostTest
{
	SBaseLever lever;
	WaterRiseUp[] rise = new WaterRiseUp[7];
	SpikeTileScript spike;

	/// <summary>
	/// Returned inactive so the caller can add and wire scripts before activation; its BoxCollider
	/// is what Tap aims at and the raycast hits.
	/// </summary>
	static GameObject Box(string name, Vector3 pos)
	{
		var go = new GameObject(name);
		go.SetActive(false);
		go.transform.position = pos;
		go.AddComponent<BoxCollider>();
		return go;
	}

	void BuildScene()
	{
		Cutscenes.cutscene = false;
		// Starts at 1 so the wrong-answer test can see the 0.1 taken, leaving 0.9.
		DestroyScript.playerhealth = 1f;
		var cam = new GameObject("Main Camera") { tag = "MainCamera" };
		cam.AddComponent<Camera>();
		// Ten units back, so the row of rise cubes and the lever below them fall under the
		// camera's rays.
		cam.transform.position = new Vector3(0, 0, -10);
		var statues = new StatueBaseWaterScript[7];
		for (int i = 0; i < 7; i++)
		{
			var s = new GameObject("statue" + i);
			s.SetActive(false);
			statues[i] = s.AddComponent<StatueBaseWaterScript>();
			// Level is a string; SetLevels parses it to compare against the wanted digit.
			statues[i].level = "0";
			var marks = new Transform[10];
			// Mark n sits at height n * 0.1: level0 at 0, level9 at 0.9.
			for (int n = 0; n < 10; n++) { marks[n] = new GameObject("level" + n).transform; marks[n].localPosition = new Vector3(0, n * 0.1f, 0); }
			var st = statues[i];
			st.level0 = marks[0]; st.level1 = marks[1]; st.level2 = marks[2]; st.level3 = marks[3]; st.level4 = marks[4];
			st.level5 = marks[5]; st.level6 = marks[6]; st.level7 = marks[7]; st.level8 = marks[8]; st.level9 = marks[9];
			s.SetActive(true);
			// Rise cubes at x = i * 1.5 - 4.5: -4.5, -3, -1.5, 0, 1.5, 3, 4.5, all at y 2, so each
			// tap hits only its own cube.
			var r = Box("rise" + i, new Vector3(i * 1.5f - 4.5f, 2, 0));
			rise[i] = r.AddComponent<WaterRiseUp>();
			rise[i].script = statues[i];
			r.SetActive(true);
		}
		var tile = new GameObject("spiketile");
		spike = tile.AddComponent<SpikeTileScript>();
		spike.spikes = new[] { new GameObject("spike") };
		spike.spikes[0].transform.parent = tile.transform;
		// The spike's raised height; the wrong-answer test expects it between 0.9 and 1 after 1.5
		// s.
		spike.localyhigh = 1f;
		var go = Box("lever", new Vector3(0, -2, 0));
		go.AddComponent<Animation>();
		go.AddComponent<PuzzleElementController>().puzzleID = 122;
		lever = go.AddComponent<SBaseLever>();
		lever.s1 = statues[0]; lever.s2 = statues[1]; lever.s3 = statues[2]; lever.s4 = statues[3];
		lever.s5 = statues[4]; lever.s6 = statues[5]; lever.s7 = statues[6];
		lever.initial = new GameObject("initial").transform;
		lever.spikes = new[] { spike };
		lever.player = new GameObject("player").transform;
		// Three units in front of the lever; the rearm test moves it to z -6 to put it out of
		// reach.
		lever.player.position = new Vector3(0, -2, -3);
		lever.reward1 = new GameObject("reward1"); lever.reward1.SetActive(false);
		lever.reward2 = new GameObject("reward2"); lever.reward2.SetActive(false);
		lever.lookobject = new GameObject("look");
		go.SetActive(true);
		EngineHost.Step();
	}

	/// <summary>
	/// Taps rise cube i until its level parses to at least levels[i]; statue 0 needs its level to
	/// reach 3 for the first digit.
	/// </summary>
	void SetLevels(params int[] levels)
	{
		for (int i = 0; i < 7; i++)
			while (int.Parse(rise[i].script.level) < levels[i]) EngineHost.Tap(rise[i].gameObject);
	}

	static bool Solved => Singleton<ProfileManager>.Instance.userProfile.SolvedPuzzleIdList.Contains(122);

	[Fact]
	public void LeverOpensWhenTheWaterReadsPi()
	{
		BuildScene();
		SetLevels(3, 1, 4, 1, 5, 9, 2);
		EngineHost.Tap(lever.gameObject);
		Assert.True(Solved);
		Assert.True(lever.reward1.activeSelf && lever.reward2.activeSelf && Cutscenes.cutscene);
		Assert.Equal(1f, DestroyScript.playerhealth);
		// Step logs script exceptions through Debug.LogException, so an empty error list means no
		// script threw during the run.
		Assert.Empty(EngineHost.Errors);
		Cutscenes.cutscene = false;
	}

	[Fact]
	public void WrongLevelsHurtAndRaiseTheSpikesThenTheLeverRearms()
	{
		BuildScene();
		// Only the seventh digit is wrong: 3 instead of 2.
		SetLevels(3, 1, 4, 1, 5, 9, 3);
		EngineHost.Tap(lever.gameObject);
		Assert.False(Solved);
		Assert.Equal(0.9f, DestroyScript.playerhealth, 3);
		// The spikes' rise time matches the current time to one decimal, so the wrong answer
		// started them just now.
		Assert.Equal(Time.time, spike.risetime, 1);
		EngineHost.Tap(lever.gameObject);	// still swinging: ignored
		Assert.Equal(0.9f, DestroyScript.playerhealth, 3);
		EngineHost.Run(1.5f);
		Assert.InRange(spike.spikes[0].transform.localPosition.y, 0.9f, 1f);
		// Set directly because SetLevels only taps while the level is below the target, and taps
		// never lower it.
		rise[6].script.level = "2";
		lever.player.position = new Vector3(0, -2, -6);	// out of reach
		EngineHost.Tap(lever.gameObject);
		Assert.False(Solved);
		lever.player.position = new Vector3(0, -2, -3);
		EngineHost.Tap(lever.gameObject);
		Assert.True(Solved);
		Assert.Empty(EngineHost.Errors);
		Cutscenes.cutscene = false;
	}

	// Answering no leaves the puzzle open; the keyhole re-raises the gate's one-frame open flag each frame after the
	// key turn, so the gates travel all the way.
	[Fact]
	public void DemonGateAsksForTheKeyThenSwingsOpen()
	{
		var cam = new GameObject("Main Camera") { tag = "MainCamera" };
		cam.AddComponent<Camera>();
		cam.transform.position = new Vector3(0, 0, -4);
		var inv = new GameObject("invmanager");
		inv.SetActive(false);
		var im = inv.AddComponent<InventoryManager>();
		im.inventoryitems = new GameObject[2];
		// A "Button" sprite marks an empty slot, so the first tap finds no key and shows the
		// no-key popup.
		for (int i = 0; i < 2; i++) { im.inventoryitems[i] = new GameObject("slot" + i); im.inventoryitems[i].AddComponent<UISprite>().spriteName = "Button"; }
		im.key1 = new GameObject("key1"); im.inventory = new GameObject("inventory"); im.invarr = new GameObject("invarr");
		var go = Box("gate", Vector3.zero);
		go.AddComponent<PuzzleElementController>().puzzleID = 122;
		var gate = go.AddComponent<DemonGateOpenExt>();
		gate.invmanager = inv; gate.cam = cam;
		gate.gate1 = new GameObject("g1"); gate.gate1move = new GameObject("g1m"); gate.gate1move.transform.position = new Vector3(-2, 0, 0);
		gate.gate2 = new GameObject("g2"); gate.gate2move = new GameObject("g2m"); gate.gate2move.transform.position = new Vector3(2, 0, 0);
		gate.usekeypopup = new GameObject("use"); gate.usekeypopup.SetActive(false);
		gate.nokeypopup = new GameObject("nokey"); gate.nokeypopup.SetActive(false);
		gate.key = new GameObject("holekey"); gate.key.SetActive(false);
		gate.keyhole = new GameObject("keyhole");
		var hole = gate.keyhole.AddComponent<DemonGateKeyHole>();
		hole.key = gate.key; hole.door = go;
		go.SetActive(true);
		EngineHost.Tap(go);
		Assert.True(gate.nokeypopup.activeSelf && !gate.usekeypopup.activeSelf);
		// A key sprite in slot 0 makes the next tap offer the use-key popup instead.
		im.inventoryitems[0].GetComponent<UISprite>().spriteName = "key";
		EngineHost.Tap(go);
		Assert.True(gate.usekeypopup.activeSelf);
		gate.ClickedNo();
		Assert.False(Solved);
		EngineHost.Tap(go);
		gate.ClickedYes();
		// Using the key empties its slot back to "Button".
		Assert.Equal("Button", im.inventoryitems[0].GetComponent<UISprite>().spriteName);
		EngineHost.Run(4.8f);
		// After 4.8 s the first gate is still at its start, x 0 to two decimals.
		Assert.Equal(0f, gate.gate1.transform.position.x, 2);
		EngineHost.Run(4.4f);
		// After 9.2 s in all each gate is within 0.1 of its move target at x -2 or 2.
		Assert.InRange(gate.gate1.transform.position.x, -2f, -1.9f);
		Assert.InRange(gate.gate2.transform.position.x, 1.9f, 2f);
		Assert.True(Solved);
	}

	// A door that swings open to a negative angle closes back to zero and opens again on the next tap.
	[Fact]
	public void TheDoorOpensClosesAndOpensAgain()
	{
		J18_SecretaryDeskTest.MainCamera();
		var go = Box("door", new Vector3(0, 0, 5));
		var door = go.AddComponent<RotateDoor>();
		door.item = new GameObject("leaf");
		// Opening swings the leaf toward -90 degrees about y; each tap is followed by 5 s so the
		// swing completes.
		door.openLimit = new Vector3(0, -90, 0);
		go.SetActive(true);
		EngineHost.Tap(go); EngineHost.Run(5f);
		Assert.True(door.isOpen);
		EngineHost.Tap(go); EngineHost.Run(5f);
		Assert.False(door.isOpen);
		EngineHost.Tap(go); EngineHost.Run(5f);
		Assert.True(door.isOpen);
	}

	// The coin table: a coin, the widow chair, the compass, then the G closes it and slides the wall open.
	[Fact]
	public void TheCoinTableOpensInThreeStagesAndClosingItSlidesTheWallOpen()
	{
		// Four coins, so paying one at the table leaves 3.
		Cutscenes.cutscene = false; FirstPersonView.tablecam = false; InventoryManager.coincounter = 4;
		var cam = new GameObject("Main Camera") { tag = "MainCamera" };
		cam.AddComponent<Camera>();
		new GameObject("Ambience").AddComponent<AudioSource>().gameObject.AddComponent<AmbienceManager>();
		var inv = new GameObject("invmanager");
		inv.SetActive(false);
		var im = inv.AddComponent<InventoryManager>();
		im.inventory = new GameObject("inventory"); im.inventory.SetActive(false); im.invarr = new GameObject("invarr");
		var table = Box("table", new Vector3(0, -1, 4));
		table.AddComponent<Animation>();
		var t = table.AddComponent<TableBehaviour>();
		// The same object serves as both inventory and inventory popup here.
		t.invmanager = inv; t.inventory = im.inventory; t.inventorypopup = im.inventory; t.player = cam;
		t.usecoinpopup = new GameObject("usecoin"); t.usecoinpopup.SetActive(false);
		t.gem = new GameObject("gem"); t.gem.SetActive(false);
		t.coin = new GameObject("coin"); t.coin.SetActive(false);
		t.coin.AddComponent<TableCoinBehaviour>().parent = table;
		t.wall = new GameObject("wall").AddComponent<SlidingWallScript>();
		// The wall slides toward local x 2: between 0.3 and 0.5 after 1 s, exactly there after 5 s
		// more.
		t.wall.gameObject.AddComponent<AudioSource>(); t.wall.openPosition = new Vector3(2, 0, 0);
		var chair = Box("chair", new Vector3(-2, 0, 5)); chair.AddComponent<WidowChairBehaviour>().parent = table;
		var compass = Box("compass", new Vector3(0, 0, 5)); compass.AddComponent<CompassBehaviour>().parent = table;
		// Chair, compass and G sit 2 units apart at z 5, so each tap's ray hits only the one aimed
		// at.
		var g = Box("G", new Vector3(2, 0, 5)); g.AddComponent<GBehaviour>().parent = table;
		foreach (var go in new[] { table, chair, compass, g }) go.SetActive(true);
		EngineHost.Tap(table);
		Assert.True(t.usecoinpopup.activeSelf);
		t.ClickedYes();
		Assert.Equal(3, InventoryManager.coincounter);
		EngineHost.Run(3.5f); // the coin travels for 2 s, then Open1
		// Each stage gets 1.5 s before the next tap.
		EngineHost.Tap(chair); EngineHost.Run(1.5f);
		EngineHost.Tap(compass); EngineHost.Run(1.5f);
		EngineHost.Tap(g);
		Assert.True(t.wall.slide && t.gem.activeSelf);
		EngineHost.Run(1f);
		Assert.InRange(t.wall.transform.localPosition.x, 0.3f, 0.5f);
		EngineHost.Run(5f);
		Assert.Equal(new Vector3(2, 0, 0), t.wall.transform.localPosition);
		// Leaves the statics as a later test expects to find them.
		Cutscenes.cutscene = false; FirstPersonView.tablecam = false; TableBehaviour.tablepuzzleended = false;
	}
}
