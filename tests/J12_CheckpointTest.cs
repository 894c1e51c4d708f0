/*
 * Checks checkpoint 2 of the exterior level. Exterior builds the player, Destroyer, the UI root's
 * eight checkpoint slots and the checkpoint, and is called again after each reload to rebuild
 * them. Reaching z=10 stores the checkpoint count, the current level and the slot sprites in
 * PlayerPrefs. A reload then puts the player at z=20 with the sprites restored, and clearCPValues
 * removes those keys and reloads so the player starts at z=0.
 */
using UnityEngine;
using Xunit;

public class J12_CheckpointTest : HostTest
{
	// The exterior level: player, Destroyer, the UI root's checkpoint inventory, checkpoint 2 at z=10 (its spawn at z=20).
	static SaveInventoryCP Exterior(out GameObject fp)
	{
		// These static start flags outlive earlier tests and are cleared before the level objects
		// wake.
		LoadInterior.levelstart = ""; MegaBookClick.startmegabook = false; MegaBookExt.startmegabook = false;
		fp = PlayScene.Player(); fp.SetActive(true);
		DestroyScript ds = PlayScene.Destroyer(fp);
		GameObject root = PlayScene.Obj("UI Root");
		var save = root.AddComponent<SaveInventoryCP>();
		var ui = root.AddComponent<GameSceneUIManager>(); ui.saveInvCP = save;
		UISprite[] slots = new UISprite[8];
		for (int i = 0; i < 8; i++) { slots[i] = PlayScene.Obj("slot" + i, root, true).AddComponent<UISprite>(); slots[i].spriteName = "Button"; }
		save.cpInvItem1 = slots[0]; save.cpInvItem2 = slots[1]; save.cpInvItem3 = slots[2]; save.cpInvItem4 = slots[3];
		save.cpInvItem5 = slots[4]; save.cpInvItem6 = slots[5]; save.cpInvItem7 = slots[6]; save.cpInvItem8 = slots[7];
		GameObject cpObj = PlayScene.Obj("checkpoint2");
		cpObj.transform.position = new Vector3(0, 0, 10);
		// A trigger collider, so moving the player onto z=10 is what fires the checkpoint.
		cpObj.AddComponent<BoxCollider>().isTrigger = true;
		var cp = ds.Exteriorcp2 = cpObj.AddComponent<checkpointExterior2>();
		cp.mainFP = fp; cp.mainWalkCam = ds.walkcam; cp.saveInv = save;
		// cp2FP at z=20 is the spawn point the resumed level moves the player to.
		cp.cp2FP = PlayScene.Obj("cp2FP", null, true); cp.cp2FP.transform.position = new Vector3(0, 0, 20);
		cp.cp2WalkCam = PlayScene.Obj("cp2WalkCam", null, true);
		cp.cp2Collider = PlayScene.Obj("cp3", null, true); cp.cp2Collider.AddComponent<BoxCollider>().enabled = false;
		cp.ruinStoneGem = PlayScene.Obj("gem"); cp.SavingLabel = PlayScene.Obj("Saving");
		// Everything is activated together and given one frame, so the checkpoint reads saved
		// state before the test continues.
		root.SetActive(true); cpObj.SetActive(true); ds.gameObject.SetActive(true);
		EngineHost.Step();
		return save;
	}

	[Fact]
	public void CheckpointSavesAndTheLevelResumesThere()
	{
		PlayScene.Load("exterior");
		SaveInventoryCP save = Exterior(out GameObject fp);
		save.cpInvItem1.spriteName = "CoinIcon"; save.cpInvItem2.spriteName = "axe";
		InventoryManager.coincounter = 4;

		fp.transform.position = new Vector3(0, 0, 10); EngineHost.Step();
		// The checkpoint count becomes 2 and slot 2's sprite is stored under invitem2CP.
		Assert.Equal(2, PlayerPrefs.GetInt("exteriorCPcount"));
		Assert.Equal("exterior", PlayerPrefs.GetString("currentLevel"));
		Assert.Equal("axe", PlayerPrefs.GetString("invitem2CP"));

		// loading the level again: the player is at the checkpoint, the inventory back
		Application.LoadLevel("exterior");
		save = Exterior(out fp);
		// The player is at the spawn point right after the rebuild's first frame, while the slots
		// are checked only after a further second.
		Assert.Equal(20f, fp.transform.position.z);
		EngineHost.Run(1f);
		Assert.Equal("CoinIcon", save.cpInvItem1.spriteName);
		Assert.Equal("axe", save.cpInvItem2.spriteName);

		// clearing the checkpoints wipes them and reloads the level
		GameObject clear = PlayScene.Obj("clear", null, true);
		clear.AddComponent<clearCheckPoints>().clearCPValues();
		Assert.False(PlayerPrefs.HasKey("exteriorCPcount"));
		Assert.False(PlayerPrefs.HasKey("invitem1CP"));
		Assert.False(PlayerPrefs.HasKey("currentLevel"));
		// The reload destroyed the old player, which Unity's overloaded == reports as null.
		Assert.True(fp == null);
		save = Exterior(out fp);
		// With the keys gone, the rebuilt player stays at its default z=0 and slot 1 keeps its
		// plain Button sprite.
		Assert.Equal(0f, fp.transform.position.z);
		EngineHost.Run(1f);
		Assert.Equal("Button", save.cpInvItem1.spriteName);
	}
}
