/*
 * Follows the player between levels through the scripts that load scenes. The first test goes from
 * Beach, through the tunnel popup and the falling animation, into Tunnel, then from exterior back
 * to the tunnel's end. The second checks that only FP, not another walker, starts the credits from
 * Beach 1, and that the lava door moves FP. The third unloads SECTR chunks and closes a Glob,
 * which reloads the level. The scene list is registered with EngineHost.SetScenes before any load.
 * Load steps once after loading so the new scene's objects start, and Node creates a named object
 * with the given active state.
 */
using System;
using UnityEngine;
using Xunit;

public class J17_LevelFlowTest : HostTest
{
	static void Load(string scene) { Application.LoadLevel(scene); EngineHost.Step(); }

	/// <summary>
	/// Objects created inactive can have their fields filled before their scripts start.
	/// </summary>
	static GameObject Node(string name, GameObject parent = null, bool active = true)
	{
		var g = HintScene.Node(name, parent);
		g.SetActive(active);
		return g;
	}

	[Fact]
	public void BeachFallsIntoTheTunnelAndTheExteriorLeadsBackToItsEnd()
	{
		EngineHost.SetScenes(Scenes.List);
		Action<string> build = Scenes.Build;
		EngineHost.SceneLoaded += build; // the loading screen is the start's scene
		try
		{
			// Both statics steer level loading, so they are set to known values before the first
			// load.
			GameSetting.IsLoadingMainMenu = false;
			LoadInterior.levelstart = "";
			Load("Beach");
			var cam = Scenes.Tagged("Main Camera", "MainCamera").AddComponent<Camera>();
			var destroyer = Node("Destroyer", null, false);
			var ds = destroyer.AddComponent<DestroyScript>();
			ds.fp = Node("FP");
			ds.enabled = false; // only its fp is asked here; its Start is the checkpoints' job
			destroyer.SetActive(true);
			Node("BeachSceneManager").AddComponent<BeachSceneManager>();
			var woman = Node("WomanFalling", null, false);
			var fall = woman.AddComponent<WomanFallingController>();
			// The animator starts disabled; the fall is expected to enable it, which is checked
			// after loadFall.
			woman.AddComponent<Animator>().enabled = false;
			fall.this_camera = Node("FallCamera", woman, false);
			Node("GraceMaster@Action_Adventure_Pack", woman, false).AddComponent<Animator>();
			woman.SetActive(true);
			var tunnel = Node("TunnelEntrance", null, false);
			tunnel.transform.position = new Vector3(0, 0, 5);
			tunnel.AddComponent<BoxCollider>();
			var toTunnel = tunnel.AddComponent<BeachToTunnel>();
			toTunnel.popup = Node("Popup", tunnel, false);
			tunnel.SetActive(true);
			EngineHost.Step();

			// Tapping the tunnel's collider opens the confirm popup instead of loading straight
			// away.
			EngineHost.Tap(tunnel);
			Assert.True(toTunnel.popup.activeSelf);
			toTunnel.loadFall(); // the popup's yes button
			Assert.False(ds.fp.activeSelf);
			Assert.True(woman.GetComponent<Animator>().enabled && fall.this_camera.activeSelf);
			woman.SendMessage("StartFalling"); // the falling animation's events
			woman.SendMessage("Animation_Finished");
			// 3 s covers the rest of the fall and the load of Tunnel, which also stores Tunnel as
			// currentLevel.
			EngineHost.Run(3f);
			Assert.Equal("Tunnel", Application.loadedLevelName);
			Assert.Equal("Tunnel", PlayerPrefs.GetString("currentLevel"));
			// Unity's overloaded bool on a destroyed object is false, so this shows the beach
			// objects went with the old scene.
			Assert.False(tunnel);

			Load("exterior");
			var fp = Node("FP");
			// LoadExterior sits at x = 30, away from FP at the origin, so the first 0.5 s passes
			// without a load.
			var back = Node("LoadExterior", null, false);
			back.transform.position = new Vector3(30, 0, 0);
			var le = back.AddComponent<LoadExterior>();
			le.fp = fp;
			le.li = back.AddComponent<LoadInterior>();
			back.SetActive(true);
			EngineHost.Run(0.5f);
			Assert.Equal("exterior", Application.loadedLevelName);
			// Moving FP onto LoadExterior loads Tunnel and sets levelstart to end, so the player
			// starts at the tunnel's far end.
			fp.transform.position = back.transform.position;
			EngineHost.Step(); EngineHost.Step();
			Assert.Equal("Tunnel", Application.loadedLevelName);
			Assert.Equal("end", LoadInterior.levelstart);
		}
		finally { EngineHost.SceneLoaded -= build; LoadInterior.levelstart = ""; }
	}

	/// <summary>
	/// A CharacterController body parked at z = -50, so it touches nothing until a test moves it.
	/// </summary>
	static GameObject Walker(string name)
	{
		var g = Node(name, null, false);
		g.AddComponent<CharacterController>();
		g.transform.position = new Vector3(0, 0, -50);
		g.SetActive(true);
		return g;
	}

	[Fact]
	public void OnlyFPReachingTheLastBeachRollsTheCreditsAndTheLavaDoorMovesFP()
	{
		EngineHost.SetScenes(Scenes.List);
		Load("Beach 1");
		var end = Node("Final", null, false);
		end.AddComponent<BoxCollider>().isTrigger = true;
		end.AddComponent<Beach2_Final>();
		end.SetActive(true);
		var other = Walker("Boar");
		var fp = Walker("FP");
		var lava = Node("Lava").AddComponent<GotoLavaScript>();
		lava.FP = fp.transform;
		lava.target_transform = Node("LavaTarget").transform;
		lava.target_transform.position = new Vector3(0, 0, 40);

		// A walker that is not FP enters the final trigger, and the level must stay Beach 1.
		other.transform.position = end.transform.position;
		EngineHost.Step(); EngineHost.Step();
		Assert.Equal("Beach 1", Application.loadedLevelName);
		// Goto places FP at the target's position, (0, 0, 40).
		lava.Goto();
		Assert.Equal(new Vector3(0, 0, 40), fp.transform.position);
		fp.transform.position = end.transform.position;
		EngineHost.Step(); EngineHost.Step();
		Assert.Equal("Credits", Application.loadedLevelName);
	}

	[Fact]
	public void SectrChunksUnloadAndGlobReloadsTheLevel()
	{
		EngineHost.SetScenes(Scenes.List);
		Load("Tunnel");
		var root = Node("SectrController", null, false);
		var sectr = root.AddComponent<SectrController>();
		sectr.chunklist = new SECTR_Chunk[0]; // left empty in the Inspector: Start gathers the scene's chunks
		Node("SECTR001", root).AddComponent<SECTR_Chunk>();
		// The second chunk's object is inactive, so IsLoaded(1) is true and IsLoaded(2) is false.
		// IsLoaded counts chunks from 1 in child order.
		Node("SECTR002", root, false).AddComponent<SECTR_Chunk>();
		root.SetActive(true);
		EngineHost.Step();
		Assert.Same(sectr, MonoSingleton<SectrController>.Instance);
		Assert.True(sectr.IsLoaded(1));
		Assert.False(sectr.IsLoaded(2));
		bool unloaded = false;
		// The callback runs once unloading is complete, which happens within the next two steps.
		sectr.UnloadAllChunks(() => unloaded = true);
		EngineHost.Step(); EngineHost.Step();
		Assert.True(unloaded);
		Assert.False(root.transform.Find("SECTR001").GetComponent<SECTR_Chunk>().enabled);
		Assert.True(sectr.IsLoaded(1)); // a released chunk counts as loaded

		var glob = Node("Glob", null, false).AddComponent<Glob>();
		glob.btnCloseButton = Node("Close", glob.gameObject);
		glob.cylinder = Node("Cylinder", glob.gameObject);
		glob.cylinder.AddComponent<Animation>();
		glob.gameObject.SetActive(true);
		EngineHost.Step();
		// Closing sets Glob.bClosed and, within 1.5 s, reloads Tunnel, which destroys the chunk
		// root built above.
		glob.OnBtnClose();
		EngineHost.Run(1.5f);
		Assert.True(Glob.bClosed);
		Assert.Equal("Tunnel", Application.loadedLevelName);
		Assert.False(root);
	}
}
