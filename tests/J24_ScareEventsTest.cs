/*
 * Tests the scare triggers with the Zone and Player helpers from the trap tests. Each test clears
 * the statics it depends on (Cutscenes.cutscene, scare1Trigger.canpull, the scare14 flags), walks
 * the player in or out, and checks that each event starts only under its condition and only once.
 */
using UnityEngine;
using Xunit;

// Scare triggers: the player "FP" walks into the trigger; the event starts once.
public class J24_ScareEventsTest : HostTest
{
	[Fact]
	public void EyesAppearOnceWhenThePlayerWalksIn()
	{
		Cutscenes.cutscene = false;
		var eyes = new GameObject("eyes");
		eyes.transform.position = new Vector3(0, 1, 3);
		var s = J23_TrapsTest.Zone("scare4", Vector3.zero, Vector3.one * 2).AddComponent<scare4Trigger>();
		s.eyes = eyes;
		(s.eye1 = new GameObject("eye1")).AddComponent<Light>().intensity = 2;
		(s.eye2 = new GameObject("eye2")).AddComponent<Light>().intensity = 2;
		s.finalEyePos = new GameObject("eyesEnd");
		s.finalEyePos.transform.position = new Vector3(0, 1, 6);
		eyes.SetActive(false);
		s.gameObject.SetActive(true);
		// The player starts at z -5, outside the 2-unit box at the origin.
		var fp = J23_TrapsTest.Player("FP", new Vector3(0, 0, -5));
		EngineHost.Step();
		Assert.False(eyes.activeSelf);

		// Entering shows the eyes and starts a five-second cutscene that looks at them.
		fp.transform.position = Vector3.zero;
		EngineHost.Step();
		Assert.True(eyes.activeSelf && Cutscenes.cutscene);
		Assert.Same(eyes, Cutscenes.lookobject);
		Assert.Equal(5f, Cutscenes.cutscenetime);
		EngineHost.Run(1f);
		// Both eye lights start at intensity 2 and fade below 1 within a second.
		Assert.True(s.eye1.light.intensity < 1f);
		EngineHost.Run(4f);
		Assert.False(eyes.activeSelf);

		// With the cutscene flag cleared, leaving and re-entering must not start the scare again.
		Cutscenes.cutscene = false;
		fp.transform.position = new Vector3(0, 0, -5); EngineHost.Step();
		fp.transform.position = Vector3.zero; EngineHost.Run(1f);
		Assert.False(eyes.activeSelf || Cutscenes.cutscene);
	}

	[Fact]
	public void LeverPullsOnlyFromInsideItsTrigger()
	{
		scare1Trigger.canpull = false;
		var cam = new GameObject("cam"); cam.tag = "MainCamera"; cam.AddComponent<Camera>();
		var lever = new GameObject("lever"); lever.SetActive(false);
		lever.AddComponent<BoxCollider>();
		lever.AddComponent<Animator>().enabled = false;
		var l = lever.AddComponent<scare1Lever>();
		l.lever_anim = lever.AddComponent<Animation>();
		lever.transform.position = new Vector3(0, 0, 5);
		lever.SetActive(true);
		J23_TrapsTest.Zone("scare1", new Vector3(0, 0, 20), Vector3.one * 2).AddComponent<scare1Trigger>().gameObject.SetActive(true);
		// The player at z 10 is outside the trigger at z 20, so the first tap leaves the Animator
		// off.
		var fp = J23_TrapsTest.Player("FP", new Vector3(0, 0, 10));
		EngineHost.Tap(lever);
		Assert.False(lever.GetComponent<Animator>().enabled);

		fp.transform.position = new Vector3(0, 0, 20);
		EngineHost.Step();
		EngineHost.Tap(lever);
		Assert.True(lever.GetComponent<Animator>().enabled);
		AudioInventoryObj.pullcog = false;
		// Sends the animation event by hand, which plays the "down" clip and sets the pull-cog
		// flag.
		lever.SendMessage("LeverAnimStart");
		Assert.True(l.lever_anim.IsPlaying("down") && AudioInventoryObj.pullcog);
	}

	[Fact]
	public void PoisonGasHurtsOnlyAfterTheFaceIsPressedFromTheArea()
	{
		scare14Trigger.canpress = false; scare14stoneface.poisonstart = false;
		DestroyScript.playerhealth = 1f;
		var area = J23_TrapsTest.Zone("scare14", Vector3.zero, Vector3.one * 10);
		area.AddComponent<scare14Trigger>(); area.SetActive(true);
		var gas = J23_TrapsTest.Zone("gas", new Vector3(0, 0, 3), Vector3.one * 2);
		gas.AddComponent<scare14poison>().damage = 0.2f; gas.SetActive(true);
		var face = new GameObject("face").AddComponent<scare14stoneface>();
		face.poisongas = face.poisonface = face.poisonlight = new GameObject("fx");
		var fp = J23_TrapsTest.Player("FP", new Vector3(0, 0, 20));
		// The face is pressed directly while the player is at z 20, outside the 10-unit area, so
		// the poison must not start.
		face.OnMouseDown();
		Assert.False(scare14stoneface.poisonstart);

		fp.transform.position = Vector3.zero; EngineHost.Step();
		face.OnMouseDown();
		// Pressed from inside the area, the face arms the gas. Stepping into the gas box at z 3
		// costs 0.2, and 1.1 s more costs another 0.2.
		fp.transform.position = new Vector3(0, 0, 3); EngineHost.Step();
		Assert.Equal(0.8f, DestroyScript.playerhealth, 3);
		EngineHost.Run(1.1f);
		Assert.Equal(0.6f, DestroyScript.playerhealth, 3);
		// Clears both static flags for later tests.
		scare14Trigger.canpress = false; scare14stoneface.poisonstart = false;
	}
}
