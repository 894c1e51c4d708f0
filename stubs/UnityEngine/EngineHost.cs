// Stands in for the Unity player loop: the host drives frames, input and scene loads (the tests' and the start program's handle on the engine).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class EngineHost
	{
		public static List<string> Scenes { get; } = new List<string>();
		public static void SetScenes(params string[] names) { Scenes.Clear(); Scenes.AddRange(names); }
		public static event Action<string> SceneLoaded;
		internal static void RaiseSceneLoaded(string name)
		{
			if (SceneLoaded == null) return;
			foreach (Action<string> h in SceneLoaded.GetInvocationList())
				try { h(name); } catch (Exception e) { Debug.LogException(e); }
		}
		/// <summary>Every line written through Debug (Log, LogWarning, LogError, LogException), oldest first.</summary>
		public static List<string> Logs => Debug.Logs;
		/// <summary>The lines written by Debug.LogError/LogException (and the engine's own errors).</summary>
		public static List<string> Errors => Debug.Errors;
		public static bool QuitRequested => Application.quitRequested;

		public static void Reset()
		{
			World.Clear();
			Time.Reset();
			Input.Reset();
			Scenes.Clear();
			PlayerPrefs.Drop();
			Screen.width = 1280; Screen.height = 720;
			Application.quitRequested = false;
			Camera.current = null; pressed = null;
			Physics.Reset();
			GUI.color = Color.white; GUI.enabled = true; GUI.depth = 0;
			Debug.Logs.Clear(); Debug.Errors.Clear();
		}

		public static void Step(float dt = 1f / 30f)
		{
			World.inStep = true;
			try
			{
				Time.Advance(dt);
				Input.BeginFrame();
				RunStarts();
				if (Time.deltaTime > 0) { Broadcast("FixedUpdate"); Physics.Simulate(Time.deltaTime); }
				Broadcast("Update");
				World.RunInvokes();
				World.RunCoroutines(false);
				foreach (GameObject g in World.Objects())
					if (!g.destroyed && g.activeInHierarchy)
						foreach (Component c in g.components.ToArray())
							if (!c.destroyed && (!(c is Behaviour b) || b.enabledFlag)) { try { c.EngineUpdate(Time.deltaTime); } catch (Exception e) { Debug.LogException(e); } }
				Broadcast("LateUpdate");
				Render();
				GUI.inOnGUI = true;
				try { Broadcast("OnGUI"); } finally { GUI.inOnGUI = false; }
				World.RunCoroutines(true);
				World.RunDestroys();
				World.RunPendingLoad();
			}
			finally { Input.EndFrame(); World.inStep = false; }
		}

		public static void Run(float seconds, float dt = 1f / 30f)
		{
			float end = Time.time + seconds, realEnd = Time.unscaledTime + seconds;
			while (Time.time < end - 1e-5f && !(Time.timeScale <= 0 && Time.unscaledTime >= realEnd - 1e-5f))
			{
				Step(dt);
				if (Time.unscaledTime >= realEnd - 1e-5f && Time.timeScale <= 0) break;
			}
		}

		static void RunStarts()
		{
			foreach (GameObject g in World.Objects())
			{
				if (g.destroyed || !g.activeInHierarchy) continue;
				foreach (Component c in g.components.ToArray())
					if (c is MonoBehaviour mb && !mb.started && mb.awoken && mb.enabledFlag && !mb.destroyed && mb.go.activeInHierarchy)
					{
						mb.started = true;
						World.Call(mb, "Start");
					}
			}
		}

		internal static void Broadcast(string message)
		{
			var list = new List<MonoBehaviour>();
			foreach (GameObject g in World.Objects())
				if (!g.destroyed && g.activeInHierarchy)
					foreach (Component c in g.components)
						if (c is MonoBehaviour mb && mb.started && mb.enabledFlag && World.Has(mb, message)) list.Add(mb);
			foreach (MonoBehaviour mb in list)
				if (!mb.destroyed && mb.enabledFlag && mb.go.activeInHierarchy) World.Call(mb, message);
		}

		// Unity's render callbacks, each enabled camera in depth order with Camera.current set to it: OnPreCull and OnPreRender to the scripts on
		// the camera's object, OnWillRenderObject to the scripts on each object with an enabled renderer, OnPostRender when that camera is done.
		static void Render()
		{
			var cams = new List<Camera>();
			var rendered = new List<GameObject>();
			foreach (GameObject g in World.Objects())
				if (!g.destroyed && g.activeInHierarchy)
				{
					foreach (Component c in g.components) if (c is Camera cam && cam.enabledFlag) cams.Add(cam);
					if (g.components.Exists(c => c is Renderer r && r.enabled)) rendered.Add(g);
				}
			cams.Sort((a, b) => a.depth.CompareTo(b.depth));
			try
			{
				foreach (Camera cam in cams)
				{
					if (cam.destroyed || !cam.enabledFlag || !cam.go.activeInHierarchy) continue;
					Camera.current = cam;
					SendToScripts(cam.go, "OnPreCull");
					foreach (GameObject g in rendered)
						if (!g.destroyed) SendToScripts(g, "OnWillRenderObject");
					SendToScripts(cam.go, "OnPreRender");
					SendToScripts(cam.go, "OnPostRender");
				}
			}
			finally { Camera.current = null; }
		}
		static void SendToScripts(GameObject g, string message)
		{
			foreach (Component c in g.components.ToArray())
				if (c is MonoBehaviour mb && mb.started && mb.enabledFlag && !mb.destroyed && g.activeInHierarchy) World.Call(mb, message);
		}

		// ---- the player's hand ----
		// finger 0 is also the mouse: only it sends OnMouseDown/OnMouseUp/OnMouseDrag, as Unity's touches do
		static Collider pressed;
		public static void Press(Vector2 screenPos, int finger = 0)
		{
			Input.Press(screenPos, finger);
			if (finger != 0) return;
			pressed = HitUnder(screenPos);
			if (pressed != null) World.SendTo(pressed.gameObject, "OnMouseDown", null);
		}
		public static void Release(Vector2 screenPos, int finger = 0)
		{
			Input.Release(screenPos, finger);
			if (finger != 0) return;
			Collider p = pressed; pressed = null;
			if (p != null && !p.destroyed)
			{
				World.SendTo(p.gameObject, "OnMouseUp", null);
				if (HitUnder(screenPos) == p) World.SendTo(p.gameObject, "OnMouseUpAsButton", null);
			}
		}
		public static void Drag(Vector2 screenPos, int finger = 0)
		{
			Input.Drag(screenPos, finger);
			if (finger == 0 && pressed != null && !pressed.destroyed) World.SendTo(pressed.gameObject, "OnMouseDrag", null);
		}
		public static void Tap(GameObject target)
		{
			Vector3 p = target.transform.position;
			Collider c = target.GetComponent<Collider>();
			if (c != null) p = c.bounds.center;
			Camera cam = Camera.main;
			Vector2 sp = cam != null ? (Vector2)cam.WorldToScreenPoint(p) : new Vector2(Screen.width / 2f, Screen.height / 2f);
			Press(sp); Step(); Release(sp); Step();
		}
		static Collider HitUnder(Vector2 sp)
		{
			Camera cam = Camera.main;
			if (cam == null) return null;
			RaycastHit hit;
			return Physics.Raycast(cam.ScreenPointToRay(sp), out hit, Mathf.Infinity, Physics.DefaultRaycastLayers) ? hit.collider : null;
		}
		public static void SetKey(KeyCode key, bool down) => Input.SetKey(key, down);
		public static void SetAxis(string axis, float value) => Input.axes[axis] = value;
		public static Vector3 Acceleration { get { return Input.accel; } set { Input.accel = value; } }

		/// <summary>Not Unity's: turns a GameObject tree (built inactive, fields set) into a prefab asset: out of the scene (no Find, no messages, not
		/// destroyed by scene loads); Instantiate of it gives an active copy that wakes as Unity's prefab instances do.</summary>
		public static GameObject MakePrefab(GameObject root)
		{
			World.Walk(root.transform, g => World.all.Remove(g));
			if (root.transform.parentT != null) { root.transform.parentT.children.Remove(root.transform); root.transform.parentT = null; }
			root.prefab = true; root.selfActive = true;
			return root;
		}

		public static void Stop()
		{
			foreach (GameObject g in World.Objects())
				if (!g.destroyed)
					foreach (Component c in g.components.ToArray())
						if (c is MonoBehaviour mb && !mb.destroyed) World.Call(mb, "OnApplicationQuit");
			PlayerPrefs.Save();
		}
	}
}
