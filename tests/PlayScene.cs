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
}
