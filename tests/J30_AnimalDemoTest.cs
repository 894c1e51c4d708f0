/*
 * Tests for the fox demo. Build creates the player, the fox and a camera that follows the player,
 * and stores them in the shared fields. Zone adds a tagged collider that is either solid or a
 * trigger, and the tests assert on the player's isGameOver, isAttack and isGameClear flags. Game
 * over sets Time.timeScale to 0, so every test sets it back to 1 for the ones that follow.
 */
using UnityEngine;
using Xunit;

public class J30_AnimalDemoTest : HostTest
{
	GamePlay player; Animator fox; AnimalMove animal; GameObject cam;

	// The demo scene: the player (rigidbody + collider + GamePlay), the fox that chases, the zones.
	void Build()
	{
		// The scene name is registered so that the restart button has a level to load.
		EngineHost.SetScenes("demo escenary");
		var p = new GameObject("Player"); p.SetActive(false);
		p.AddComponent<BoxCollider>(); p.AddComponent<Rigidbody>();
		player = p.AddComponent<GamePlay>();
		var f = new GameObject("Fox"); f.SetActive(false);
		f.transform.position = new Vector3(0, 0, 20);
		fox = f.AddComponent<Animator>();
		animal = f.AddComponent<AnimalMove>();
		animal.GamePlay_Ref = player; animal.target = p.transform; animal.FoxAnimator = fox;
		player.FoxAnimator = fox;
		cam = new GameObject("Main Camera"); cam.SetActive(false);
		var ft = cam.AddComponent<FollowTransform>(); ft.targetTransform = p.transform; ft.faceForward = true;
		p.SetActive(true); f.SetActive(true); cam.SetActive(true);
		EngineHost.Step();
	}

	static GameObject Zone(string tag, Vector3 at, bool trigger)
	{
		var z = new GameObject(tag) { tag = tag };
		z.transform.position = at;
		z.AddComponent<BoxCollider>().isTrigger = trigger;
		return z;
	}

	[Fact]
	public void SpikesEndTheRoundAndTheButtonRestartsTheDemo()
	{
		Build();
		Zone("Spikes", new Vector3(5, 0, 0), false);
		player.transform.position = new Vector3(5, 0, 0);
		// Two steps pass before the spike contact ends the round.
		EngineHost.Step(); EngineHost.Step();
		Assert.True(player.isGameOver);
		Assert.Equal(0f, Time.timeScale);
		Assert.Equal(new Vector3(5, 0, 0), cam.transform.position); // the camera follows the player
		string loaded = null;
		System.Action<string> h = n => loaded = n;
		EngineHost.SceneLoaded += h;
		try
		{
			// The y value is flipped as height minus offset because the press point is measured
			// from the bottom. With an 800 by 600 screen this gives x=330 and y of about 316.
			var at = new Vector2(Screen.width / 2.5f + 10, Screen.height - (Screen.height / 2.15f + 5));
			EngineHost.Press(at); EngineHost.Step(); EngineHost.Release(at); EngineHost.Step();
		}
		finally { EngineHost.SceneLoaded -= h; Time.timeScale = 1; }
		Assert.Equal("demo escenary", loaded);
	}

	[Fact]
	public void EnteringTheAnimalsZoneMakesTheFoxChaseUntilItCatchesThePlayer()
	{
		Build();
		EngineHost.Run(1f);
		// The fox holds its start at z=20 until the player is inside an Animals trigger.
		Assert.Equal(20f, animal.transform.position.z, 3); // idle before the zone
		Zone("Animals", new Vector3(0, 0, 0), true);
		EngineHost.Step();
		Assert.True(player.isAttack);
		Assert.True(fox.GetBool("isWalk"));
		EngineHost.Run(1f);
		// One second of walking takes the fox from 20 to about 15.
		Assert.InRange(animal.transform.position.z, 14.5f, 15.5f); // 5 units a second
		// Three more seconds let the fox reach the player at the origin, which switches it to
		// attacking and ends the game.
		EngineHost.Run(3f);
		Assert.True(fox.GetBool("isAttack"));
		Assert.True(player.isGameOver);
		Time.timeScale = 1;
	}

	[Fact]
	public void TheClearTriggerWinsAndAnUntaggedWallDoesNothing()
	{
		Build();
		// A solid collider without a known tag, placed on the player, must not end the round.
		Zone("Untagged", new Vector3(0, 0, 0), false);
		EngineHost.Step();
		Assert.False(player.isGameOver);
		Zone("GameClear", new Vector3(0, 0, 0), true);
		EngineHost.Step(); EngineHost.Step();
		Assert.True(player.isGameClear);
		Assert.False(player.isGameOver);
		Time.timeScale = 1;
	}
}
