using UnityEngine;
using Xunit;

public class J10_MovementTest : HostTest
{
	static GameObject Player(out FirstPersonController fpc)
	{
		GameObject fp = PlayScene.Obj("FP");
		fp.transform.position = new Vector3(5, 0, 0);
		fp.AddComponent<CharacterController>();
		fpc = fp.AddComponent<FirstPersonController>();
		fpc.movementJoystic = PlayScene.Obj("MoveJoystick", null, true).AddComponent<EasyJoystick>();
		fpc.cameraJoystic = PlayScene.Obj("CamJoystick", null, true).AddComponent<EasyJoystick>();
		fpc.cameraPivot = PlayScene.Obj("WalkCamParent", fp, true).transform;
		fpc.UnderWaterEffectObject = PlayScene.Obj("UnderWater", fp);
		fp.SetActive(true);
		return fp;
	}

	[Fact]
	public void JoystickMovesAndTurnsThePlayer()
	{
		GameObject fp = Player(out FirstPersonController fpc);
		fpc.movementJoystic.JoystickAxis = new Vector2(0, 1);
		EngineHost.Run(1f, 0.1f);
		Assert.InRange(fp.transform.position.z, 5.9f, 6.1f);
		fpc.movementJoystic.JoystickAxis = Vector2.zero;
		fpc.cameraJoystic.JoystickAxis = new Vector2(1, 0);
		EngineHost.Run(1f, 0.1f);
		Assert.InRange(fp.transform.eulerAngles.y, 49f, 51f);
		Assert.InRange(fp.transform.position.z, 5.9f, 6.1f);
	}

	[Fact]
	public void TappedWaypointTakesThePlayerThereUnlessWaypointsAreOff()
	{
		Cutscenes.cutscene = false; InventoryManager.invpop = false;
		GameObject fp = Player(out FirstPersonController fpc);
		GameObject cam = PlayScene.Obj("WalkCamera", null, true);
		cam.tag = "MainCamera"; cam.AddComponent<Camera>();
		cam.transform.position = new Vector3(0, 0, -3);
		GameObject wp = PlayScene.Obj("waypoint");
		wp.transform.position = new Vector3(0, 0, 10);
		wp.AddComponent<BoxCollider>();
		var way = wp.AddComponent<WayPointScript>();
		way.fp = fp; way.fpcam = cam; way.charcont = fp.GetComponent<CharacterController>();
		way.targetpos = PlayScene.Obj("target", wp, true);
		way.targetpos.transform.position = new Vector3(0, 0, 9);
		wp.SetActive(true);
		try
		{
			GameSetting.waypoint_enable = false;
			EngineHost.Tap(wp); EngineHost.Run(1f);
			Assert.Equal(5f, fp.transform.position.x);

			GameSetting.waypoint_enable = true;
			EngineHost.Tap(wp); EngineHost.Run(1f);
			Assert.InRange(fp.transform.position.x, -0.05f, 0.05f); Assert.InRange(fp.transform.position.z, 8.95f, 9.05f);
			Assert.True(way.charcont.enabled);
		}
		finally { GameSetting.waypoint_enable = true; }
	}
}
