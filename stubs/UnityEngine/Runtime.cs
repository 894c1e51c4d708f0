// Stands in for Unity's Time, Input (Touch, KeyCode), Application (scene loading, AsyncOperation), Screen, PlayerPrefs, Resources/TextAsset and Debug.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace UnityEngine
{
	public static class Time
	{
		public static float time { get; private set; }
		public static float deltaTime { get; private set; }
		public static float unscaledDeltaTime { get; private set; }
		public static float unscaledTime { get; private set; }
		public static float smoothDeltaTime { get; private set; }
		public static float fixedDeltaTime { get; set; } = 0.02f;
		public static float timeScale { get; set; } = 1f;
		public static int frameCount { get; private set; }
		public static float realtimeSinceStartup { get; private set; }
		internal static void Advance(float dt)
		{
			unscaledDeltaTime = dt; unscaledTime += dt; realtimeSinceStartup += dt;
			// smoothDeltaTime just equals deltaTime here, while Unity smooths it over recent
			// frames.
			deltaTime = dt * Math.Max(0f, timeScale); smoothDeltaTime = deltaTime;
			time += deltaTime; frameCount++;
		}
		internal static void Reset() { time = deltaTime = unscaledDeltaTime = unscaledTime = smoothDeltaTime = realtimeSinceStartup = 0; frameCount = 0; timeScale = 1f; fixedDeltaTime = 0.02f; }
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }
	public struct Touch
	{
		public int fingerId { get; set; }
		public Vector2 position { get; set; }
		public Vector2 rawPosition { get; set; }
		public Vector2 deltaPosition { get; set; }
		public float deltaTime { get; set; }
		public int tapCount { get; set; }
		public TouchPhase phase { get; set; }
	}

	public static class Input
	{
		// A finger the host holds on the screen; finger 0 is also the mouse.
		class Finger
		{
			internal int id;
			internal Vector3 pos, lastPos;
			internal bool held, down, up, moved;
			internal readonly List<bool> pending = new List<bool>(); // true = down, false = up
			internal Touch touch;
			internal bool Live => held || down || up;
		}
		static readonly List<Finger> fingers = new List<Finger>(); // by fingerId
		internal static Vector3 accel = new Vector3(0, 0, -1);
		internal static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
		static readonly Dictionary<string, float> lastAxes = new Dictionary<string, float>();
		static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>(), keysDown = new HashSet<KeyCode>(), keysUp = new HashSet<KeyCode>(), pendKeysDown = new HashSet<KeyCode>(), pendKeysUp = new HashSet<KeyCode>();

		static Finger F(int id)
		{
			int i = 0;
			while (i < fingers.Count && fingers[i].id < id) i++;
			if (i == fingers.Count || fingers[i].id != id) fingers.Insert(i, new Finger { id = id });
			return fingers[i];
		}
		static Finger M => F(0);
		internal static Vector3 mouse => M.pos;
		internal static bool held => M.held;
		internal static bool downFrame => M.down;

		internal static void Reset()
		{
			fingers.Clear(); accel = new Vector3(0, 0, -1);
			axes.Clear(); lastAxes.Clear(); keys.Clear(); keysDown.Clear(); keysUp.Clear(); pendKeysDown.Clear(); pendKeysUp.Clear();
			multiTouchEnabled = true;
		}
		internal static void Press(Vector2 p, int finger) { Finger f = F(finger); f.pos = p; f.pending.Add(true); }
		internal static void Release(Vector2 p, int finger) { Finger f = F(finger); f.pos = p; f.pending.Add(false); }
		internal static void Drag(Vector2 p, int finger) { Finger f = F(finger); f.pos = p; f.moved = true; }
		internal static void SetKey(KeyCode k, bool down)
		{
			if (down && !keys.Contains(k)) { keys.Add(k); pendKeysDown.Add(k); }
			else if (!down && keys.Contains(k)) { keys.Remove(k); pendKeysUp.Add(k); }
		}
		internal static void BeginFrame()
		{
			foreach (Finger f in fingers)
			{
				f.down = f.up = false;
				while (f.pending.Count > 0)
				{
					bool d = f.pending[0];
					if (d) { if (f.down || f.up) break; f.down = true; f.held = true; }
					else { if (f.up) break; f.up = true; f.held = false; f.pending.RemoveAt(0); break; }
					f.pending.RemoveAt(0);
				}
				// tapCount is fixed at 1, while Unity counts quick successive taps. deltaTime is
				// the frame's Time.deltaTime, not Unity's time since this touch last changed.
				f.touch = new Touch
				{
					fingerId = f.id, position = f.pos, rawPosition = f.pos, tapCount = 1, deltaTime = Time.deltaTime,
					deltaPosition = f.down ? Vector2.zero : (Vector2)(f.pos - f.lastPos),
					phase = f.down ? TouchPhase.Began : f.up ? TouchPhase.Ended : f.moved ? TouchPhase.Moved : TouchPhase.Stationary
				};
			}
			keysDown.Clear(); keysDown.UnionWith(pendKeysDown); pendKeysDown.Clear();
			keysUp.Clear(); keysUp.UnionWith(pendKeysUp); pendKeysUp.Clear();
		}
		internal static void EndFrame()
		{
			foreach (Finger f in fingers) { f.lastPos = f.pos; f.moved = false; }
			foreach (var p in axes) lastAxes[p.Key] = p.Value;
		}

		public static Vector3 mousePosition => mouse;
		/// <summary>
		/// Only button 0 is tracked, so buttons 1 and 2, which Unity reports, always read false
		/// here.
		/// </summary>
		public static bool GetMouseButton(int b) => b == 0 && held;
		public static bool GetMouseButtonDown(int b) => b == 0 && downFrame;
		public static bool GetMouseButtonUp(int b) => b == 0 && M.up;
		public static int touchCount => touches.Length;
		public static Touch GetTouch(int i)
		{
			Touch[] t = touches;
			if (i < 0 || i >= t.Length) throw new ArgumentException("Index out of bounds.");
			return t[i];
		}
		public static Touch[] touches => fingers.FindAll(f => f.Live).ConvertAll(f => f.touch).ToArray();
		/// <summary>
		/// This value is stored but never read: touches lists every live finger even when it is
		/// false, unlike Unity.
		/// </summary>
		public static bool multiTouchEnabled { get; set; } = true;
		public static Vector3 acceleration => accel;
		public static bool GetKey(KeyCode k) => keys.Contains(k);
		public static bool GetKeyDown(KeyCode k) => keysDown.Contains(k);
		public static bool GetKeyUp(KeyCode k) => keysUp.Contains(k);
		public static bool GetKey(string name) => GetKey(KeyOf(name));
		public static bool GetKeyDown(string name) => GetKeyDown(KeyOf(name));
		public static bool GetKeyUp(string name) => GetKeyUp(KeyOf(name));
		static KeyCode KeyOf(string name)
		{
			switch (name)
			{
				case "up": return KeyCode.UpArrow; case "down": return KeyCode.DownArrow;
				case "left": return KeyCode.LeftArrow; case "right": return KeyCode.RightArrow;
				case "space": return KeyCode.Space; case "escape": return KeyCode.Escape; case "return": return KeyCode.Return;
			}
			KeyCode k;
			// An unknown key name gives KeyCode.None, so the GetKey family returns false where
			// Unity throws an ArgumentException.
			return Enum.TryParse(name, true, out k) ? k : KeyCode.None;
		}
		public static float GetAxis(string axis)
		{
			float v;
			if (axes.TryGetValue(axis, out v)) return v;
			// Unity's default mouse axes: the pointer's movement this frame times the 0.1 sensitivity
			if (axis == "Mouse X") return M.touch.deltaPosition.x * 0.1f;
			if (axis == "Mouse Y") return M.touch.deltaPosition.y * 0.1f;
			// An axis that was never set and is not a mouse axis reads 0 here, while Unity throws
			// an ArgumentException for an axis it has not set up.
			return 0f;
		}
		public static bool GetButton(string b) => GetAxis(b) != 0;
	}

	public enum KeyCode
	{
		None = 0, Backspace = 8, Tab = 9, Clear = 12, Return = 13, Pause = 19, Escape = 27, Space = 32,
		Alpha0 = 48, Alpha1, Alpha2, Alpha3, Alpha4, Alpha5, Alpha6, Alpha7, Alpha8, Alpha9,
		A = 97, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z, Delete = 127,
		UpArrow = 273, DownArrow, RightArrow, LeftArrow, Insert, Home, End, PageUp, PageDown,
		F1 = 282, F2, F3, F4, F5, F6, F7, F8, F9, F10, F11, F12,
		RightShift = 303, LeftShift, RightControl, LeftControl, RightAlt, LeftAlt, Menu = 319,
		Mouse0 = 323, Mouse1, Mouse2, JoystickButton0 = 330, JoystickButton1, JoystickButton2, JoystickButton3
	}

	public enum RuntimePlatform { OSXEditor = 0, OSXPlayer = 1, WindowsPlayer = 2, WindowsEditor = 7, IPhonePlayer = 8, Android = 11, LinuxPlayer = 13 }

	public class AsyncOperation : YieldInstruction
	{
		internal float progressValue;
		internal bool done, additive;
		internal string scene;
		public bool isDone => done;
		public float progress => progressValue;
		public int priority { get; set; }
		public bool allowSceneActivation { get; set; } = true;
	}

	public static class Application
	{
		internal static bool quitRequested;
		public static void LoadLevel(string name) => World.LoadScene(name, false);
		public static void LoadLevel(int index) => LoadLevel(SceneName(index));
		public static void LoadLevelAdditive(string name) => World.LoadScene(name, true);
		public static void LoadLevelAdditive(int index) => LoadLevelAdditive(SceneName(index));
		public static AsyncOperation LoadLevelAsync(string name) => Async(name, false);
		public static AsyncOperation LoadLevelAsync(int index) => Async(SceneName(index), false);
		public static AsyncOperation LoadLevelAdditiveAsync(string name) => Async(name, true);
		public static AsyncOperation LoadLevelAdditiveAsync(int index) => Async(SceneName(index), true);
		static AsyncOperation Async(string name, bool additive)
		{
			var op = new AsyncOperation { scene = name, additive = additive };
			World.asyncOps.Add(op);
			return op;
		}
		static string SceneName(int i) => i >= 0 && i < EngineHost.Scenes.Count ? EngineHost.Scenes[i] : "Scene" + i;
		public static int loadedLevel => World.loadedIndex;
		public static string loadedLevelName => World.loadedName;
		/// <summary>
		/// This only sets a flag and logs. Unlike Unity, the program does not exit here.
		/// </summary>
		public static void Quit() { quitRequested = true; Debug.Log("Application.Quit"); }
		public static RuntimePlatform platform => RuntimePlatform.LinuxPlayer;
		public static bool isEditor => false;
		public static bool isPlaying => true;
		public static string persistentDataPath
		{
			get
			{
				// Unlike Unity's per-platform folder, this uses GAME_DATA_DIR or a gamedata folder
				// under the working directory, and creates it on every read.
				string d = Environment.GetEnvironmentVariable("GAME_DATA_DIR");
				d = Path.GetFullPath(string.IsNullOrEmpty(d) ? "gamedata" : d);
				Directory.CreateDirectory(d);
				return d;
			}
		}
		/// <summary>
		/// This is a fixed string, not the version set for the build as in Unity.
		/// </summary>
		public static string version => "1.0";
		/// <summary>
		/// OpenURL and CaptureScreenshot only log the request, so no browser opens and no file is
		/// written. superSize is ignored.
		/// </summary>
		public static void OpenURL(string url) => Debug.Log("Application.OpenURL: " + url);
		public static void CaptureScreenshot(string file) => Debug.Log("Application.CaptureScreenshot: " + file);
		public static void CaptureScreenshot(string file, int superSize) => CaptureScreenshot(file);
	}

	public enum ScreenOrientation { Unknown, Portrait, PortraitUpsideDown, LandscapeLeft, LandscapeRight, AutoRotation, Landscape = 3 }
	public static class SleepTimeout { public const int NeverSleep = -1; public const int SystemSetting = -2; }
	public struct Resolution { public int width { get; set; } public int height { get; set; } public int refreshRate { get; set; } }
	public static class Screen
	{
		public static int width { get; set; } = 1280;
		public static int height { get; set; } = 720;
		public static bool fullScreen { get; set; } = true;
		public static ScreenOrientation orientation { get; set; } = ScreenOrientation.LandscapeLeft;
		public static int sleepTimeout { get; set; } = SleepTimeout.SystemSetting;
		/// <summary>
		/// refreshRate is fixed at 60, resolutions holds only the current size, and the refresh
		/// argument of SetResolution is dropped.
		/// </summary>
		public static Resolution currentResolution => new Resolution { width = width, height = height, refreshRate = 60 };
		public static Resolution[] resolutions => new[] { currentResolution };
		public static void SetResolution(int w, int h, bool full) { width = w; height = h; fullScreen = full; }
		public static void SetResolution(int w, int h, bool full, int refresh) => SetResolution(w, h, full);
	}

	public static class PlayerPrefs
	{
		static Dictionary<string, object> prefs;
		static string FilePath => Path.Combine(Application.persistentDataPath, "playerprefs");
		internal static void Drop() { prefs = null; }
		static Dictionary<string, object> P
		{
			get
			{
				if (prefs != null) return prefs;
				prefs = new Dictionary<string, object>();
				try
				{
					if (File.Exists(FilePath))
						foreach (string line in File.ReadAllLines(FilePath, Encoding.UTF8))
						{
							string[] f = line.Split('\t');
							if (f.Length != 3) continue;
							string k = Unescape(f[1]), v = Unescape(f[2]);
							var ci = System.Globalization.CultureInfo.InvariantCulture;
							if (f[0] == "i") prefs[k] = int.Parse(v, ci);
							else if (f[0] == "f") prefs[k] = float.Parse(v, ci);
							else prefs[k] = v;
						}
				}
				catch (Exception e) { Debug.LogWarning("PlayerPrefs: could not read " + FilePath + ": " + e.Message); }
				return prefs;
			}
		}
		static string Escape(string s) => s.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\n", "\\n").Replace("\r", "\\r");
		static string Unescape(string s)
		{
			var b = new StringBuilder();
			for (int i = 0; i < s.Length; i++)
			{
				if (s[i] != '\\' || i + 1 >= s.Length) { b.Append(s[i]); continue; }
				char c = s[++i];
				b.Append(c == 't' ? '\t' : c == 'n' ? '\n' : c == 'r' ? '\r' : c);
			}
			return b.ToString();
		}
		public static void SetInt(string key, int value) => P[key] = value;
		public static void SetFloat(string key, float value) => P[key] = value;
		public static void SetString(string key, string value) => P[key] = value ?? "";
		public static int GetInt(string key) => GetInt(key, 0);
		public static int GetInt(string key, int def) { object v; return P.TryGetValue(key, out v) && v is int i ? i : def; }
		public static float GetFloat(string key) => GetFloat(key, 0f);
		public static float GetFloat(string key, float def) { object v; return P.TryGetValue(key, out v) && v is float f ? f : def; }
		public static string GetString(string key) => GetString(key, "");
		public static string GetString(string key, string def) { object v; return P.TryGetValue(key, out v) && v is string s ? s : def; }
		public static bool HasKey(string key) => P.ContainsKey(key);
		public static void DeleteKey(string key) => P.Remove(key);
		public static void DeleteAll() => P.Clear();
		public static void Save()
		{
			var b = new StringBuilder();
			var ci = System.Globalization.CultureInfo.InvariantCulture;
			foreach (var p in P)
			{
				string t = p.Value is int ? "i" : p.Value is float ? "f" : "s";
				string v = p.Value is float f ? f.ToString("R", ci) : Convert.ToString(p.Value, ci);
				b.Append(t).Append('\t').Append(Escape(p.Key)).Append('\t').Append(Escape(v)).Append('\n');
			}
			try { File.WriteAllText(FilePath, b.ToString(), Encoding.UTF8); }
			catch (Exception e) { Debug.LogError("PlayerPrefs: could not write " + FilePath + ": " + e.Message); }
		}
	}

	public class TextAsset : Object
	{
		internal byte[] data = new byte[0];
		public string text => Encoding.UTF8.GetString(data).TrimStart('\uFEFF');
		public byte[] bytes => data;
		public override string ToString() => text;
	}

	public static class Resources
	{
		static string FindFile(string path)
		{
			string baseDir = Path.Combine(AppContext.BaseDirectory, "Resources");
			string dir = Path.Combine(baseDir, Path.GetDirectoryName(path.Replace('\\', '/')) ?? "");
			string n = Path.GetFileName(path);
			if (!Directory.Exists(dir)) return null;
			foreach (string f in Directory.GetFiles(dir))
				if (Path.GetFileNameWithoutExtension(f) == n && !f.EndsWith(".meta")) return f;
			return null;
		}
		public static Object Load(string path) => Load(path, typeof(Object));
		public static T Load<T>(string path) where T : Object => Load(path, typeof(T)) as T;
		public static Object Load(string path, Type type)
		{
			string file = FindFile(path);
			if (file != null && type.IsAssignableFrom(typeof(TextAsset)))
				return new TextAsset { name = Path.GetFileName(path), data = File.ReadAllBytes(file) };
			if (type == typeof(Object) || type == typeof(GameObject) || type == typeof(TextAsset) || type.IsAbstract || typeof(Component).IsAssignableFrom(type)) return null;
			// Where Unity returns null when no asset is found, this creates a blank instance of
			// any other concrete type and names it after the last path part.
			var o = (Object)Activator.CreateInstance(type, true);
			o.name = Path.GetFileName(path);
			return o;
		}
		public static Object[] LoadAll(string path) => LoadAll(path, typeof(Object));
		public static T[] LoadAll<T>(string path) where T : Object { var l = new List<T>(); foreach (Object o in LoadAll(path, typeof(T))) l.Add((T)o); return l.ToArray(); }
		public static Object[] LoadAll(string path, Type type)
		{
			var l = new List<Object>();
			string dir = Path.Combine(AppContext.BaseDirectory, "Resources", path);
			if (Directory.Exists(dir) && type.IsAssignableFrom(typeof(TextAsset)))
				foreach (string f in Directory.GetFiles(dir))
					if (!f.EndsWith(".meta")) l.Add(new TextAsset { name = Path.GetFileNameWithoutExtension(f), data = File.ReadAllBytes(f) });
			return l.ToArray();
		}
		/// <summary>
		/// This frees nothing and returns an operation that is already finished.
		/// </summary>
		public static AsyncOperation UnloadUnusedAssets() => new AsyncOperation { done = true, progressValue = 1f };
	}

	public static class Debug
	{
		internal static readonly List<string> Logs = new List<string>(), Errors = new List<string>();
		public static bool isDebugBuild => true;
		static void Write(string kind, object message)
		{
			string line = (kind.Length > 0 ? kind + ": " : "") + (message == null ? "Null" : message.ToString());
			if (Logs.Count > 20000) Logs.RemoveRange(0, 10000);
			Logs.Add(line);
			if (kind == "Error" || kind == "Exception") { if (Errors.Count > 20000) Errors.RemoveRange(0, 10000); Errors.Add(line); }
			if (EchoToConsole) Console.WriteLine(line);
		}
		/// <summary>Not Unity's: whether log lines are also written to the console (default true).</summary>
		public static bool EchoToConsole = true;
		public static void Log(object message) => Write("", message);
		public static void Log(object message, Object context) => Write("", message);
		public static void LogWarning(object message) => Write("Warning", message);
		public static void LogWarning(object message, Object context) => Write("Warning", message);
		public static void LogError(object message) => Write("Error", message);
		public static void LogError(object message, Object context) => Write("Error", message);
		public static void LogException(Exception e) => Write("Exception", e);
		public static void LogException(Exception e, Object context) => Write("Exception", e);
		/// <summary>
		/// The Draw methods do nothing here, while Unity draws the lines in the Scene view.
		/// </summary>
		public static void DrawLine(Vector3 a, Vector3 b) { }
		public static void DrawLine(Vector3 a, Vector3 b, Color c) { }
		public static void DrawLine(Vector3 a, Vector3 b, Color c, float d) { }
		public static void DrawRay(Vector3 a, Vector3 d) { }
		public static void DrawRay(Vector3 a, Vector3 d, Color c) { }
		public static void DrawRay(Vector3 a, Vector3 d, Color c, float t) { }
	}
}
