// Stands in for Unity's UnityEngine.Object, GameObject, Component, Behaviour and MonoBehaviour (objects, lifecycle, messages).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		static int nextId;
		internal bool destroyed;
		internal readonly int id = --nextId;
		string objName = "";
		public virtual string name { get { return objName; } set { objName = value; } }
		public int GetInstanceID() => id;
		internal static bool Dead(Object o) => ReferenceEquals(o, null) || o.destroyed;
		public static bool operator ==(Object a, Object b) { bool an = Dead(a), bn = Dead(b); return an || bn ? an && bn : ReferenceEquals(a, b); }
		public static bool operator !=(Object a, Object b) => !(a == b);
		public static implicit operator bool(Object o) => !Dead(o);
		public override bool Equals(object o) => o is Object u ? this == u : (o == null && destroyed);
		public override int GetHashCode() => id;
		public override string ToString() => destroyed ? "null" : name + " (" + GetType().FullName + ")";

		public static void Destroy(Object obj) => Destroy(obj, 0f);
		public static void Destroy(Object obj, float t) { if (!Dead(obj)) World.QueueDestroy(obj, t); }
		public static void DestroyImmediate(Object obj) { if (!Dead(obj)) World.DestroyNow(obj); }
		public static void DestroyImmediate(Object obj, bool allowAssets) => DestroyImmediate(obj);
		public static void DestroyObject(Object obj) => Destroy(obj);
		public static void DontDestroyOnLoad(Object obj)
		{
			GameObject go = obj as GameObject ?? (obj as Component)?.gameObject;
			if (go != null) go.transform.root.gameObject.keep = true;
		}
		public static Object Instantiate(Object original) => World.Clone(original, null, null);
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) => World.Clone(original, position, rotation);
		public static T Instantiate<T>(T original) where T : Object => (T)World.Clone(original, null, null);
		public static T FindObjectOfType<T>() where T : Object => (T)FindObjectOfType(typeof(T));
		public static T[] FindObjectsOfType<T>() where T : Object { var l = new List<T>(); foreach (Object o in FindObjectsOfType(typeof(T))) l.Add((T)o); return l.ToArray(); }
		public static Object FindObjectOfType(Type t) { Object[] a = FindObjectsOfType(t); return a.Length > 0 ? a[0] : null; }
		public static Object[] FindObjectsOfType(Type t)
		{
			var l = new List<Object>();
			foreach (GameObject go in World.Objects())
			{
				if (!go.activeInHierarchy) continue;
				if (t.IsInstanceOfType(go)) l.Add(go);
				foreach (Component c in go.components) if (t.IsInstanceOfType(c) && !c.destroyed) l.Add(c);
			}
			return l.ToArray();
		}
		/// <summary>
		/// includeInactive is ignored, so inactive objects are never found, unlike Unity when it is
		/// true.
		/// </summary>
		public static Object FindObjectOfType(Type t, bool includeInactive) => FindObjectOfType(t);
	}

	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool selfActive = true, keep, prefab;
		/// <summary>
		/// Any string is accepted as a tag here, where Unity throws for a tag that is not defined.
		/// </summary>
		public string tag { get; set; } = "Untagged";
		public int layer { get; set; }
		public bool isStatic { get; set; }

		public GameObject() : this("New Game Object") { }
		public GameObject(string name, params Type[] types)
		{
			base.name = name ?? "";
			Add(new Transform());
			World.Register(this);
			foreach (Type t in types) AddComponent(t);
		}
		internal GameObject(bool raw) { }
		internal void Add(Component c) { c.go = this; components.Add(c); }

		public Transform transform => (Transform)components[0];
		public GameObject gameObject => this;
		public bool activeSelf => selfActive;
		public bool activeInHierarchy { get { for (Transform t = transform; t != null; t = t.parentT) if (!t.go.selfActive || t.go.prefab) return false; return true; } }
		public bool active { get { return activeInHierarchy; } set { SetActive(value); } }
		public void SetActive(bool value)
		{
			if (destroyed || selfActive == value) return;
			World.WithActivity(transform, () => selfActive = value);
		}
		public bool CompareTag(string t) => tag == t;

		public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));
		public Component AddComponent(string className)
		{
			Type t = World.FindType(className);
			if (t == null) { Debug.LogError("AddComponent: class '" + className + "' not found"); return null; }
			return AddComponent(t);
		}
		public Component AddComponent(Type t)
		{
			if (t == null || !typeof(Component).IsAssignableFrom(t)) return null;
			var c = (Component)Activator.CreateInstance(t, true);
			Add(c);
			foreach (var ra in t.GetCustomAttributes(typeof(RequireComponent), true))
			{
				var r = (RequireComponent)ra;
				foreach (Type need in new[] { r.m_Type0, r.m_Type1, r.m_Type2 })
					if (need != null && GetComponent(need) == null) AddComponent(need);
			}
			c.OnAdded();
			if (activeInHierarchy) World.Wake(c);
			return c;
		}
		public Component GetComponent(Type t) { foreach (Component c in components) if (!c.destroyed && t.IsInstanceOfType(c)) return c; return null; }
		public T GetComponent<T>() { foreach (Component c in components) if (!c.destroyed && c is T x) return x; return default(T); }
		public Component GetComponent(string type) { foreach (Component c in components) if (!c.destroyed && c.GetType().Name == type) return c; return null; }
		public Component[] GetComponents(Type t) { var l = new List<Component>(); foreach (Component c in components) if (!c.destroyed && t.IsInstanceOfType(c)) l.Add(c); return l.ToArray(); }
		public T[] GetComponents<T>() { var l = new List<T>(); foreach (Component c in components) if (!c.destroyed && c is T x) l.Add(x); return l.ToArray(); }
		public T GetComponentInChildren<T>() { T[] a = GetComponentsInChildren<T>(false); return a.Length > 0 ? a[0] : default(T); }
		public T GetComponentInChildren<T>(bool includeInactive) { T[] a = GetComponentsInChildren<T>(includeInactive); return a.Length > 0 ? a[0] : default(T); }
		public Component GetComponentInChildren(Type t) { Component[] a = GetComponentsInChildren(t, false); return a.Length > 0 ? a[0] : null; }
		public T[] GetComponentsInChildren<T>() => GetComponentsInChildren<T>(false);
		public T[] GetComponentsInChildren<T>(bool includeInactive)
		{
			var l = new List<T>();
			World.Walk(transform, g => { if (includeInactive || g.activeInHierarchy) foreach (Component c in g.components) if (!c.destroyed && c is T x) l.Add(x); });
			return l.ToArray();
		}
		public Component[] GetComponentsInChildren(Type t, bool includeInactive = false)
		{
			var l = new List<Component>();
			World.Walk(transform, g => { if (includeInactive || g.activeInHierarchy) foreach (Component c in g.components) if (!c.destroyed && t.IsInstanceOfType(c)) l.Add(c); });
			return l.ToArray();
		}
		public T GetComponentInParent<T>() { for (Transform t = transform; t != null; t = t.parentT) { T c = t.go.GetComponent<T>(); if (c != null && t.go.activeInHierarchy) return c; } return default(T); }
		/// <summary>
		/// Unlike the generic overload and Unity, this overload also returns components on inactive
		/// objects.
		/// </summary>
		public Component GetComponentInParent(Type type) { for (Transform t = transform; t != null; t = t.parentT) { Component c = t.go.GetComponent(type); if (c != null) return c; } return null; }
		/// <summary>
		/// includeInactive is ignored, so components on inactive parents are always included, while
		/// Unity leaves them out by default.
		/// </summary>
		public T[] GetComponentsInParent<T>(bool includeInactive = false) { var l = new List<T>(); for (Transform t = transform; t != null; t = t.parentT) l.AddRange(t.go.GetComponents<T>()); return l.ToArray(); }

		public void SendMessage(string methodName) => SendMessage(methodName, null, SendMessageOptions.RequireReceiver);
		public void SendMessage(string methodName, object value) => SendMessage(methodName, value, SendMessageOptions.RequireReceiver);
		public void SendMessage(string methodName, SendMessageOptions options) => SendMessage(methodName, null, options);
		public void SendMessage(string methodName, object value, SendMessageOptions options)
		{
			if (!World.SendTo(this, methodName, value) && options == SendMessageOptions.RequireReceiver)
				Debug.LogError("SendMessage " + methodName + " has no receiver!");
		}
		public void BroadcastMessage(string methodName) => BroadcastMessage(methodName, null, SendMessageOptions.RequireReceiver);
		public void BroadcastMessage(string methodName, object value) => BroadcastMessage(methodName, value, SendMessageOptions.RequireReceiver);
		public void BroadcastMessage(string methodName, SendMessageOptions options) => BroadcastMessage(methodName, null, options);
		public void BroadcastMessage(string methodName, object value, SendMessageOptions options)
		{
			bool any = false;
			World.Walk(transform, g => { if (g.activeInHierarchy && World.SendTo(g, methodName, value)) any = true; });
			if (!any && options == SendMessageOptions.RequireReceiver) Debug.LogError("BroadcastMessage " + methodName + " has no receiver!");
		}
		public void SendMessageUpwards(string methodName) => SendMessageUpwards(methodName, null, SendMessageOptions.RequireReceiver);
		public void SendMessageUpwards(string methodName, object value) => SendMessageUpwards(methodName, value, SendMessageOptions.RequireReceiver);
		public void SendMessageUpwards(string methodName, SendMessageOptions options) => SendMessageUpwards(methodName, null, options);
		public void SendMessageUpwards(string methodName, object value, SendMessageOptions options)
		{
			bool any = false;
			for (Transform t = transform; t != null; t = t.parentT) if (World.SendTo(t.go, methodName, value)) any = true;
			if (!any && options == SendMessageOptions.RequireReceiver) Debug.LogError("SendMessageUpwards " + methodName + " has no receiver!");
		}

		public static GameObject Find(string name) => World.Find(name);
		public static GameObject FindWithTag(string tag) { foreach (GameObject g in World.Objects()) if (g.tag == tag && g.activeInHierarchy) return g; return null; }
		public static GameObject FindGameObjectWithTag(string tag) => FindWithTag(tag);
		public static GameObject[] FindGameObjectsWithTag(string tag) { var l = new List<GameObject>(); foreach (GameObject g in World.Objects()) if (g.tag == tag && g.activeInHierarchy) l.Add(g); return l.ToArray(); }

		// Unity 4 shortcuts
		public Rigidbody rigidbody => GetComponent<Rigidbody>();
		public Collider collider => GetComponent<Collider>();
		public Camera camera => GetComponent<Camera>();
		public Light light => GetComponent<Light>();
		public Animation animation => GetComponent<Animation>();
		public AudioSource audio => GetComponent<AudioSource>();
		public Renderer renderer => GetComponent<Renderer>();
		public ParticleSystem particleSystem => GetComponent<ParticleSystem>();
		public GUIText guiText => GetComponent<GUIText>();
		public GUITexture guiTexture => GetComponent<GUITexture>();
	}

	public class Component : Object
	{
		internal GameObject go;
		internal bool awoken;
		internal virtual void OnAdded() { }
		internal virtual void EngineAwake() { }
		internal virtual void EngineUpdate(float dt) { }
		internal virtual void EngineDestroyed() { }
		public GameObject gameObject => go;
		public Transform transform => go == null ? null : go.transform;
		public override string name { get { return go != null ? go.name : base.name; } set { if (go != null) go.name = value; else base.name = value; } }
		public string tag { get { return go.tag; } set { go.tag = value; } }
		public bool CompareTag(string t) => go.tag == t;
		public Rigidbody rigidbody => go.rigidbody;
		public Collider collider => go.collider;
		public Camera camera => go.camera;
		public Light light => go.light;
		public Animation animation => go.animation;
		public AudioSource audio => go.audio;
		public Renderer renderer => go.renderer;
		public ParticleSystem particleSystem => go.particleSystem;
		public GUIText guiText => go.guiText;
		public GUITexture guiTexture => go.guiTexture;
		public Component GetComponent(Type t) => go.GetComponent(t);
		public T GetComponent<T>() => go.GetComponent<T>();
		public Component GetComponent(string type) => go.GetComponent(type);
		public Component[] GetComponents(Type t) => go.GetComponents(t);
		public T[] GetComponents<T>() => go.GetComponents<T>();
		public T GetComponentInChildren<T>() => go.GetComponentInChildren<T>();
		public T GetComponentInChildren<T>(bool includeInactive) => go.GetComponentInChildren<T>(includeInactive);
		public Component GetComponentInChildren(Type t) => go.GetComponentInChildren(t);
		public T[] GetComponentsInChildren<T>() => go.GetComponentsInChildren<T>();
		public T[] GetComponentsInChildren<T>(bool includeInactive) => go.GetComponentsInChildren<T>(includeInactive);
		public Component[] GetComponentsInChildren(Type t, bool includeInactive = false) => go.GetComponentsInChildren(t, includeInactive);
		public T GetComponentInParent<T>() => go.GetComponentInParent<T>();
		public Component GetComponentInParent(Type t) => go.GetComponentInParent(t);
		public T[] GetComponentsInParent<T>(bool includeInactive = false) => go.GetComponentsInParent<T>(includeInactive);
		public void SendMessage(string m) => go.SendMessage(m);
		public void SendMessage(string m, object v) => go.SendMessage(m, v);
		public void SendMessage(string m, SendMessageOptions o) => go.SendMessage(m, o);
		public void SendMessage(string m, object v, SendMessageOptions o) => go.SendMessage(m, v, o);
		public void BroadcastMessage(string m) => go.BroadcastMessage(m);
		public void BroadcastMessage(string m, object v) => go.BroadcastMessage(m, v);
		public void BroadcastMessage(string m, SendMessageOptions o) => go.BroadcastMessage(m, o);
		public void BroadcastMessage(string m, object v, SendMessageOptions o) => go.BroadcastMessage(m, v, o);
		public void SendMessageUpwards(string m) => go.SendMessageUpwards(m);
		public void SendMessageUpwards(string m, object v) => go.SendMessageUpwards(m, v);
		public void SendMessageUpwards(string m, SendMessageOptions o) => go.SendMessageUpwards(m, o);
		public void SendMessageUpwards(string m, object v, SendMessageOptions o) => go.SendMessageUpwards(m, v, o);
	}

	public class Behaviour : Component
	{
		internal bool enabledFlag = true;
		public bool enabled
		{
			get { return enabledFlag; }
			set
			{
				if (enabledFlag == value) return;
				enabledFlag = value;
				if (this is MonoBehaviour mb && !destroyed && go != null && go.activeInHierarchy && mb.awoken)
					World.Call(mb, value ? "OnEnable" : "OnDisable");
			}
		}
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;
		public static void print(object message) => Debug.Log(message);

		public Coroutine StartCoroutine(IEnumerator routine) => World.StartCoroutine(this, routine, null);
		public Coroutine StartCoroutine(string methodName) => StartCoroutine(methodName, null);
		public Coroutine StartCoroutine(string methodName, object value)
		{
			object r = World.Invoke(this, methodName, value, true, out bool found);
			if (!found) { Debug.LogError("Coroutine '" + methodName + "' couldn't be started!"); return null; }
			return r is IEnumerator e ? World.StartCoroutine(this, e, methodName) : null;
		}
		public void StopCoroutine(string methodName) => World.StopCoroutines(this, c => c.methodName == methodName);
		public void StopCoroutine(IEnumerator routine) => World.StopCoroutines(this, c => c.root == routine);
		public void StopCoroutine(Coroutine routine) => World.StopCoroutines(this, c => c == routine);

		public void Invoke(string methodName, float time) => World.AddInvoke(this, methodName, time, -1f);
		public void CancelInvoke() => World.CancelInvoke(this, null);
		public void CancelInvoke(string methodName) => World.CancelInvoke(this, methodName);
		public bool IsInvoking() => World.IsInvoking(this, null);
		public bool IsInvoking(string methodName) => World.IsInvoking(this, methodName);
	}

	public class YieldInstruction { }
	public sealed class Coroutine : YieldInstruction
	{
		internal MonoBehaviour owner;
		internal IEnumerator root;
		internal string methodName;
		internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
		internal object wait;
		internal float waitUntil;
		internal int waitFrame;
		internal bool done;
	}
	public sealed class WaitForSeconds : YieldInstruction { internal float seconds; public WaitForSeconds(float seconds) { this.seconds = seconds; } }
	public sealed class WaitForEndOfFrame : YieldInstruction { }

	[AttributeUsage(AttributeTargets.Field)] public sealed class SerializeField : Attribute { }
	[AttributeUsage(AttributeTargets.Field | AttributeTargets.Property)] public sealed class HideInInspector : Attribute { }
	[AttributeUsage(AttributeTargets.Class)] public sealed class ExecuteInEditMode : Attribute { }
	[AttributeUsage(AttributeTargets.Class)] public sealed class AddComponentMenu : Attribute { public AddComponentMenu(string menuName) { } public AddComponentMenu(string menuName, int order) { } }
	[AttributeUsage(AttributeTargets.Class)] public sealed class DisallowMultipleComponent : Attribute { }
	/// <summary>
	/// The editor attributes here keep none of their arguments; Unity's RangeAttribute, for one,
	/// exposes min and max.
	/// </summary>
	[AttributeUsage(AttributeTargets.Field)] public sealed class TooltipAttribute : Attribute { public TooltipAttribute(string t) { } }
	[AttributeUsage(AttributeTargets.Field)] public sealed class RangeAttribute : Attribute { public RangeAttribute(float min, float max) { } }
	[AttributeUsage(AttributeTargets.Field)] public sealed class HeaderAttribute : Attribute { public HeaderAttribute(string h) { } }
	[AttributeUsage(AttributeTargets.Field)] public sealed class MultilineAttribute : Attribute { public MultilineAttribute() { } public MultilineAttribute(int lines) { } }
	[AttributeUsage(AttributeTargets.Field)] public sealed class TextAreaAttribute : Attribute { public TextAreaAttribute() { } public TextAreaAttribute(int a, int b) { } }
	[AttributeUsage(AttributeTargets.Method)] public sealed class ContextMenu : Attribute { public ContextMenu(string n) { } }
	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public sealed class RequireComponent : Attribute
	{
		public Type m_Type0, m_Type1, m_Type2;
		public RequireComponent(Type t) { m_Type0 = t; }
		public RequireComponent(Type t, Type t1) { m_Type0 = t; m_Type1 = t1; }
		public RequireComponent(Type t, Type t1, Type t2) { m_Type0 = t; m_Type1 = t1; m_Type2 = t2; }
	}
}
