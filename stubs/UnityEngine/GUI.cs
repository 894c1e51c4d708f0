// Stands in for Unity's immediate-mode GUI (GUI, GUILayout, GUIStyle, GUIContent, GUISkin, GUIText, GUITexture, Event) and the phone-only APIs (Handheld, WWW, AndroidJavaClass/Object, AndroidJNI): nothing is drawn, nothing reaches a phone.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public enum ScaleMode { StretchToFill, ScaleAndCrop, ScaleToFit }
	public class GUIContent
	{
		public string text { get; set; } = "";
		public Texture image { get; set; }
		public string tooltip { get; set; } = "";
		public GUIContent() { }
		public GUIContent(string text) { this.text = text; }
		public GUIContent(Texture image) { this.image = image; }
		public GUIContent(string text, Texture image) { this.text = text; this.image = image; }
		public GUIContent(string text, string tooltip) { this.text = text; this.tooltip = tooltip; }
		public static GUIContent none => new GUIContent();
	}
	public class RectOffset { public int left, right, top, bottom; public RectOffset() { } public RectOffset(int l, int r, int t, int b) { left = l; right = r; top = t; bottom = b; } }
	public class GUIStyleState { public Color textColor { get; set; } = Color.black; public Texture2D background { get; set; } }
	public class GUIStyle
	{
		public GUIStyle() { }
		/// <summary>
		/// Only these six members are copied, and normal is the same state object as other's, so
		/// changing one style's normal colour changes both. Unity copies the whole style.
		/// </summary>
		public GUIStyle(GUIStyle other) { if (other != null) { fontSize = other.fontSize; alignment = other.alignment; fontStyle = other.fontStyle; wordWrap = other.wordWrap; font = other.font; normal = other.normal; } }
		public static GUIStyle none => new GUIStyle();
		public string name { get; set; } = "";
		public int fontSize { get; set; }
		public Font font { get; set; }
		public FontStyle fontStyle { get; set; }
		public TextAnchor alignment { get; set; }
		public bool wordWrap { get; set; }
		public bool richText { get; set; }
		public GUIStyleState normal { get; set; } = new GUIStyleState();
		public GUIStyleState active { get; set; } = new GUIStyleState();
		public RectOffset margin { get; set; } = new RectOffset();
		public RectOffset border { get; set; } = new RectOffset();
		public static implicit operator GUIStyle(string name) => new GUIStyle { name = name };
	}
	public class GUISkin : Object
	{
		public Font font { get; set; }
		public GUIStyle box { get; set; } = new GUIStyle();
		public GUIStyle label { get; set; } = new GUIStyle();
		public GUIStyle button { get; set; } = new GUIStyle();
		public GUIStyle toggle { get; set; } = new GUIStyle();
		public GUIStyle window { get; set; } = new GUIStyle();
	}

	public static class GUI
	{
		internal static bool inOnGUI;
		public static Color color { get; set; } = Color.white;
		public static Color backgroundColor { get; set; } = Color.white;
		public static bool enabled { get; set; } = true;
		public static bool changed { get; set; }
		public static int depth { get; set; }
		public static Matrix4x4 matrix { get; set; } = Matrix4x4.identity;
		public static string tooltip { get; set; } = "";
		// a press in this frame inside the rect (GUI y runs top-down)
		static bool Clicked(Rect r) => inOnGUI && enabled && Input.downFrame && r.Contains(new Vector2(Input.mouse.x, Screen.height - Input.mouse.y));
		/// <summary>
		/// A press inside the rect in the current frame returns true, from every overload and
		/// whatever the content or style. Unity's GUI.Button reports a click when the mouse is
		/// released over the button.
		/// </summary>
		public static bool Button(Rect r, string text) => Clicked(r);
		public static bool Button(Rect r, Texture image) => Clicked(r);
		public static bool Button(Rect r, GUIContent c) => Clicked(r);
		public static bool Button(Rect r, string text, GUIStyle style) => Clicked(r);
		public static bool Button(Rect r, Texture image, GUIStyle style) => Clicked(r);
		public static bool Button(Rect r, GUIContent c, GUIStyle style) => Clicked(r);
		public static bool RepeatButton(Rect r, string text) => inOnGUI && enabled && Input.held && r.Contains(new Vector2(Input.mouse.x, Screen.height - Input.mouse.y));
		public static bool RepeatButton(Rect r, string text, GUIStyle s) => RepeatButton(r, text);
		public static bool RepeatButton(Rect r, Texture t, GUIStyle s) => RepeatButton(r, "");
		public static void Label(Rect r, string text) { }
		public static void Label(Rect r, Texture image) { }
		public static void Label(Rect r, GUIContent c) { }
		public static void Label(Rect r, string text, GUIStyle style) { }
		public static void Label(Rect r, Texture image, GUIStyle style) { }
		public static void Label(Rect r, GUIContent c, GUIStyle style) { }
		public static void Box(Rect r, string text) { }
		public static void Box(Rect r, Texture image) { }
		public static void Box(Rect r, GUIContent c) { }
		public static void Box(Rect r, string text, GUIStyle style) { }
		public static void Box(Rect r, Texture image, GUIStyle style) { }
		public static void DrawTexture(Rect r, Texture image) { }
		public static void DrawTexture(Rect r, Texture image, ScaleMode mode) { }
		public static void DrawTexture(Rect r, Texture image, ScaleMode mode, bool alphaBlend) { }
		public static void DrawTexture(Rect r, Texture image, ScaleMode mode, bool alphaBlend, float imageAspect) { }
		public static bool Toggle(Rect r, bool value, string text) => Clicked(r) ? !value : value;
		public static bool Toggle(Rect r, bool value, string text, GUIStyle s) => Toggle(r, value, text);
		public static bool Toggle(Rect r, bool value, Texture t) => Toggle(r, value, "");
		/// <summary>
		/// The text comes back unchanged, so no typing reaches it. Unity's TextField returns the
		/// text with the user's edits applied.
		/// </summary>
		public static string TextField(Rect r, string text) => text;
		public static string TextField(Rect r, string text, int max) => text;
		public static string TextField(Rect r, string text, GUIStyle s) => text;
		public static float HorizontalSlider(Rect r, float v, float min, float max) => v;
		public static void BeginGroup(Rect r) { }
		public static void BeginGroup(Rect r, GUIStyle s) { }
		public static Vector2 BeginScrollView(Rect r, Vector2 pos, Rect view) => pos;
		public static void EndScrollView() { }
	}
	public class GUILayoutOption { }
	public static class GUILayout
	{
		/// <summary>
		/// GUILayout buttons never report a click in this stub. In Unity they return true when
		/// clicked.
		/// </summary>
		public static bool Button(string text, params GUILayoutOption[] o) => false;
		public static bool Button(Texture image, params GUILayoutOption[] o) => false;
		public static bool Button(string text, GUIStyle s, params GUILayoutOption[] o) => false;
		public static void Label(string text, params GUILayoutOption[] o) { }
		public static void Label(Texture image, params GUILayoutOption[] o) { }
		public static void Label(string text, GUIStyle s, params GUILayoutOption[] o) { }
		public static void Box(string text, params GUILayoutOption[] o) { }
		public static bool Toggle(bool v, string text, params GUILayoutOption[] o) => v;
		public static string TextField(string text, params GUILayoutOption[] o) => text;
		public static float HorizontalSlider(float v, float min, float max, params GUILayoutOption[] o) => v;
		public static void Space(float pixels) { }
		public static void BeginHorizontal(params GUILayoutOption[] o) { }
		public static void BeginHorizontal(GUIStyle s, params GUILayoutOption[] o) { }
		public static void BeginVertical(params GUILayoutOption[] o) { }
		public static void BeginVertical(GUIStyle s, params GUILayoutOption[] o) { }
		public static void BeginArea(Rect r) { }
		public static void BeginArea(Rect r, GUIStyle s) { }
		public static Vector2 BeginScrollView(Vector2 pos, params GUILayoutOption[] o) => pos;
		public static void EndScrollView() { }
		public static GUILayoutOption Width(float w) => new GUILayoutOption();
		public static GUILayoutOption Height(float h) => new GUILayoutOption();
	}
	public enum EventType { MouseDown = 0, MouseUp = 1, MouseDrag = 3, KeyDown = 4, KeyUp = 5, Repaint = 7, Layout = 8, Used = 12 }
	public class Event
	{
		/// <summary>
		/// Each read builds a new Event, so calling Use on one has no effect on later reads, and
		/// its type is only MouseDown or Repaint. In Unity, Event.current is the event being
		/// handled, and Use marks it as used.
		/// </summary>
		public static Event current => new Event { type = GUI.inOnGUI && Input.downFrame ? EventType.MouseDown : EventType.Repaint, mousePosition = new Vector2(Input.mouse.x, Screen.height - Input.mouse.y) };
		public EventType type { get; set; }
		public Vector2 mousePosition { get; set; }
		public int button { get; set; }
		public void Use() { type = EventType.Used; }
	}

	public class GUIElement : Behaviour
	{
		public bool HitTest(Vector3 screenPosition) => GetScreenRect().Contains(screenPosition);
		public bool HitTest(Vector3 screenPosition, Camera cam) => HitTest(screenPosition);
		public virtual Rect GetScreenRect() => new Rect(0, 0, 0, 0);
		public virtual Rect GetScreenRect(Camera cam) => GetScreenRect();
	}
	public class GUIText : GUIElement
	{
		public string text { get; set; } = "";
		public Material material { get; set; }
		public Font font { get; set; }
		public int fontSize { get; set; }
		public FontStyle fontStyle { get; set; }
		public Color color { get; set; } = Color.white;
		public TextAnchor anchor { get; set; }
		public TextAlignment alignment { get; set; }
		public float lineSpacing { get; set; } = 1f;
		public float tabSize { get; set; } = 4f;
		public bool richText { get; set; } = true;
	}
	public class GUITexture : GUIElement
	{
		public Texture texture { get; set; }
		public Color color { get; set; } = new Color(0.5f, 0.5f, 0.5f, 0.5f);
		public Rect pixelInset { get; set; }
		public RectOffset border { get; set; } = new RectOffset();
		public override Rect GetScreenRect()
		{
			Vector3 p = transform.position; Vector3 s = transform.localScale; Rect i = pixelInset;
			float x = p.x * Screen.width - s.x * Screen.width / 2f, y = p.y * Screen.height - s.y * Screen.height / 2f;
			return new Rect(x + i.x, y + i.y, s.x * Screen.width + i.width, s.y * Screen.height + i.height);
		}
	}

	public enum FullScreenMovieControlMode { Full, Minimal, CancelOnInput, Hidden }
	public enum FullScreenMovieScalingMode { None, AspectFit, AspectFill, Fill }
	public static class Handheld
	{
		/// <summary>
		/// No movie is played and every overload returns true at once. Unity plays the movie on the
		/// device.
		/// </summary>
		public static bool PlayFullScreenMovie(string path) => true;
		public static bool PlayFullScreenMovie(string path, Color bg) => true;
		public static bool PlayFullScreenMovie(string path, Color bg, FullScreenMovieControlMode c) => true;
		public static bool PlayFullScreenMovie(string path, Color bg, FullScreenMovieControlMode c, FullScreenMovieScalingMode s) { Debug.Log("Handheld.PlayFullScreenMovie: " + path + " (not played)"); return true; }
		public static void Vibrate() { }
	}

	public class WWW : IDisposable
	{
		readonly Dictionary<string, string> headers = new Dictionary<string, string>();
		public WWW(string url) { this.url = url; }
		public WWW(string url, WWWForm form) : this(url) { }
		public WWW(string url, byte[] postData) : this(url) { }
		public WWW(string url, byte[] postData, Dictionary<string, string> headers) : this(url) { }
		public string url { get; private set; }
		/// <summary>
		/// The request never goes out. It is done at once, error holds a message, text and bytes
		/// are empty, and texture is 1x1. In Unity, error is null when a download succeeds.
		/// </summary>
		public bool isDone => true;
		public float progress => 1f;
		public string error => "not available";
		public string text => "";
		public byte[] bytes => new byte[0];
		public int size => 0;
		public Texture2D texture => new Texture2D(1, 1) { name = url };
		public void Dispose() { }
	}
	public class WWWForm
	{
		public void AddField(string n, string v) { }
		public void AddField(string n, int v) { }
		public Dictionary<string, string> headers => new Dictionary<string, string>();
		public byte[] data => new byte[0];
	}

	// Not a phone: every call into an Android plug-in answers empty ("" / 0 / false / an empty object), never a success.
	public class AndroidJavaObject : IDisposable
	{
		public AndroidJavaObject(string className, params object[] args) { }
		internal AndroidJavaObject() { }
		internal static T Empty<T>()
		{
			Type t = typeof(T);
			if (t == typeof(string)) return (T)(object)"";
			if (t == typeof(AndroidJavaObject)) return (T)(object)new AndroidJavaObject();
			if (t == typeof(AndroidJavaClass)) return (T)(object)new AndroidJavaClass("");
			if (t.IsArray) return (T)(object)Array.CreateInstance(t.GetElementType(), 0);
			return default(T);
		}
		public void Call(string method, params object[] args) { }
		public T Call<T>(string method, params object[] args) => Empty<T>();
		public void CallStatic(string method, params object[] args) { }
		public T CallStatic<T>(string method, params object[] args) => Empty<T>();
		public T Get<T>(string field) => Empty<T>();
		public void Set<T>(string field, T value) { }
		public T GetStatic<T>(string field) => Empty<T>();
		public void SetStatic<T>(string field, T value) { }
		public void Dispose() { }
	}
	public class AndroidJavaClass : AndroidJavaObject { public AndroidJavaClass(string className) { } }
	public class AndroidJavaProxy { public AndroidJavaProxy(string javaInterface) { } }
	public static class AndroidJNI
	{
		public static int AttachCurrentThread() => 0;
	}
}

namespace UnityEngine.UI
{
	// Stands in for Unity's uGUI Text: keeps its text and colour.
	public class Text : UnityEngine.Behaviour
	{
		public string text { get; set; } = "";
		public UnityEngine.Color color { get; set; } = UnityEngine.Color.white;
		public int fontSize { get; set; } = 14;
		public UnityEngine.Font font { get; set; }
		public UnityEngine.TextAnchor alignment { get; set; }
	}
}
