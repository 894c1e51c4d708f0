/*
 * Tests the wolf and the boar, both of which chase the player "FP" and bite through the static
 * DestroyScript.playerhealth. The wolf test wires a NavMeshAgent and a zone script, then calls the
 * damage event as an animation event would. The boar test checks repeat bites and then the
 * three-tap kill from a camera on the player.
 */
using UnityEngine;
using Xunit;

// Creatures: the player "FP" walks into their zone; they chase, and the attack animation's event bites.
public class J25_CreaturesTest : HostTest
{
	[Fact]
	public void WolfChasesThePlayerInItsZoneAndBites()
	{
		DestroyScript.playerhealth = 1f;
		var fp = J23_TrapsTest.Player("FP", new Vector3(0, 0, 30));
		var wolf = new GameObject("wolf"); wolf.SetActive(false);
		var agent = wolf.AddComponent<NavMeshAgent>();
		var anim = wolf.AddComponent<Animator>();
		var bite = wolf.AddComponent<AnimalCausingDamageScript>();
		bite.PatrollingDoggyOneGameObject = wolf;
		// The other three dog slots share one object placed far away, at (100, 100, 100).
		bite.PatrollingDoggyTwoGameObject = bite.PatrollingDoggyThreeGameObject = bite.PatrollingDoggyFourGameObject = new GameObject("farDog");
		bite.PatrollingDoggyTwoGameObject.transform.position = Vector3.one * 100;
		bite.FPlayer = fp;
		wolf.SetActive(true);
		// The zone spans z 5 to 25, so the player at z 30 starts outside it.
		var zone = J23_TrapsTest.Zone("wolfZone", new Vector3(0, 0, 15), new Vector3(20, 4, 20));
		var ai = zone.AddComponent<WolfAIScript>();
		ai.playersTransform = fp.transform; ai.wolfGameObject = wolf; ai.wolfNavMeshAgent = agent; ai.wolfAnimator = anim;
		var wp = new GameObject("wp"); wp.transform.position = new Vector3(-5, 0, 0);
		ai.wayPointsForWildWolf = new[] { wp.transform };
		ai.wayPointsForWildWolfTempStorage = new[] { new GameObject("wp2").transform };
		zone.SetActive(true);
		// With the player outside, the wolf heads for the waypoint at x -5, and after 0.5 s it is
		// past x -1.
		EngineHost.Run(0.5f);
		Assert.True(wolf.transform.position.x < -1f);

		// Inside the zone, two steps are enough to switch the agent to chase speed 10.
		fp.transform.position = new Vector3(0, 0, 15);
		EngineHost.Step(); EngineHost.Step();
		Assert.Equal(10f, agent.speed);
		// Once the wolf is within 3 units, the agent is disabled and isAttack is set.
		EngineHost.Run(2f);
		Assert.True(Vector3.Distance(wolf.transform.position, fp.transform.position) <= 3f);
		Assert.False(agent.enabled);
		Assert.True(anim.GetBool("isAttack"));
		// Plays the attack clip's event by hand, and one bite costs 0.1.
		wolf.SendMessage("PatrollingDoggyOneCausingDamageEvent", 1f);
		Assert.Equal(0.9f, DestroyScript.playerhealth, 3);
		// Resets the static damage value for later tests.
		AnimalCausingDamageScript.PatrollingDoggyOneDamageValue = 0f;
	}

	/// <summary>
	/// Builds the boar inactive, wires its parts, and only then activates it. The first move point
	/// is at z -8, and the other three stay at the origin.
	/// </summary>
	static MoveBoar Boar(GameObject fp)
	{
		var boar = new GameObject("boar"); boar.SetActive(false);
		boar.AddComponent<CharacterController>(); boar.AddComponent<Animation>();
		var m = boar.AddComponent<MoveBoar>();
		m.boar = boar; m.player = fp;
		m.playAnim = boar.AddComponent<BoarAnim>(); m.hurtAnim = boar.AddComponent<HurtBoar>();
		m.movePos1 = new GameObject("p1"); m.movePos2 = new GameObject("p2"); m.movePos3 = new GameObject("p3"); m.movePos4 = new GameObject("p4");
		m.movePos1.transform.position = new Vector3(0, 0, -8);
		boar.SetActive(true);
		return m;
	}

	[Fact]
	public void BoarBitesOncePerAttackClipAndThreeTapsInRangeKillIt()
	{
		DestroyScript.playerhealth = 1f;
		var fp = J23_TrapsTest.Player("FP", new Vector3(0, 0, 10));
		var m = Boar(fp);
		EngineHost.Step();
		// A player 10 units away is seen on the first step, and the boar starts at speed 3.
		Assert.True(m.seePlayer);
		Assert.Equal(3f, m.speed);
		EngineHost.Run(2.5f);
		Assert.True(m.canAttack);
		Assert.Equal("attack", m.playAnim.anim);
		// The first bite's cost is read rather than fixed, and each later attack clip must take
		// exactly 0.1 more.
		float afterFirst = DestroyScript.playerhealth;
		Assert.True(afterFirst < 1f);
		EngineHost.Run(1f);
		Assert.Equal(afterFirst - 0.1f, DestroyScript.playerhealth, 3);

		Object.DestroyImmediate(m.gameObject);
		DestroyScript.playerhealth = 1f;
		fp.transform.position = new Vector3(0, 0, -10); // facing the boar as it charges
		var cam = new GameObject("Main Camera") { tag = "MainCamera" };
		// The camera sits at the player's position, so taps are aimed from the player.
		cam.AddComponent<Camera>(); cam.transform.parent = fp.transform; cam.transform.localPosition = Vector3.zero;
		m = Boar(fp);
		EngineHost.Step();
		EngineHost.Tap(m.gameObject); // out of range
		// A tap while the boar is still far away leaves its health at 3.
		Assert.Equal(3, m.hurtAnim.boarHealth);
		EngineHost.Run(2f); // charging at 3 units a second: now within 4
		Assert.True(m.canHurt);
		EngineHost.Tap(m.gameObject);
		Assert.True(m.hurtAnim.hurt);
		Assert.Equal("hurt", m.playAnim.anim);
		// Two more hurting taps bring health from 2 to 0.
		EngineHost.Tap(m.gameObject); EngineHost.Tap(m.gameObject);
		Assert.Equal(0, m.hurtAnim.boarHealth);
		Vector3 at = m.transform.position;
		// After the kill, 1.5 s pass with no damage and no movement, and only the death animation
		// plays.
		EngineHost.Run(1.5f);
		Assert.Equal(1f, DestroyScript.playerhealth);
		Assert.Equal(at, m.transform.position);
		Assert.True(m.playDeath);
		Assert.Equal("death", m.playAnim.anim);
	}
}
