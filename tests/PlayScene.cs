using System;
using UnityEngine;

// Small builders for the level objects the play tests (J09-J13) need, made as a scene would hold them.
public static class PlayScene
{
	/// <summary>Sets the loaded scene's name as Unity's build settings and LoadLevel would.</summary>
	public static void Load(string scene)
	{
		EngineHost.SetScenes(scene);
		Application.LoadLevel(scene);
		EngineHost.Step();
	}

	/// <summary>An inactive object (set fields, then SetActive(true)), optionally under a parent.</summary>
	public static GameObject Obj(string name, GameObject parent = null, bool active = false)
	{
		var g = new GameObject(name);
		g.SetActive(active);
		if (parent != null) g.transform.parent = parent.transform;
		return g;
	}

	public static AudioSource Audio(GameObject g, bool withClip = true)
	{
		var a = g.AddComponent<AudioSource>();
		if (withClip) a.clip = new AudioClip { name = g.name };
		return a;
	}

	/// <summary>The player "FP" (CharacterController) at the origin, inactive.</summary>
	public static GameObject Player()
	{
		GameObject fp = Obj("FP");
		fp.AddComponent<CharacterController>();
		return fp;
	}

	/// <summary>"/Destroyer" with DestroyScript and InventoryManager, its HUD, popups and cameras, and the
	/// SectrController the level holds; left inactive for the test to set more fields.</summary>
	public static DestroyScript Destroyer(GameObject fp)
	{
		GameObject d = Obj("Destroyer");
		var ds = d.AddComponent<DestroyScript>();
		ds.fp = fp;
		GameObject hud = Obj("HUD", null, true);
		ds.health = Obj("health", hud, true); ds.health.AddComponent<UISprite>();
		ds.healthbar = Obj("healthbar", hud, true); ds.healthbar.AddComponent<UISlider>();
		ds.timelabel = Obj("timelabel", hud, true); ds.timelabel.AddComponent<UILabel>();
		ds.healingtime = Obj("healingtime", hud, true); ds.healingtime.AddComponent<UILabel>();
		ds.popup = Obj("HealPopup", hud); ds.buytimepopuop = Obj("BuyTime", hud);
		ds.inventory = ds.inventory1 = Obj("Inventory", hud); ds.inventoryopen = Obj("InventoryOpen", hud, true);
		ds.inventorypopup = Obj("InventoryPopup", hud);
		ds.backbutton = Obj("Back", hud); ds.skip = Obj("Skip", hud); ds.switcher = Obj("Switcher", hud, true);
		ds.ancam = Obj("AnimCam"); ds.mcam = Obj("MainCam"); ds.walkcam = Obj("WalkCam", null, true);
		ds.taps = new GameObject[0]; ds.uipopups = new GameObject[0];
		GameObject sectr = Obj("SectrController", null, true);
		sectr.SetActive(false); sectr.AddComponent<SectrController>().chunklist = new SECTR_Chunk[0]; sectr.SetActive(true);
		return ds;
	}
}
