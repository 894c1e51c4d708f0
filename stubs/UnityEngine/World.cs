// Stands in for Unity's native runtime: the object registry, message dispatch, coroutines, Invoke timers, destroys, Instantiate copies and scene loads.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	internal static class World
	{
		internal static readonly List<GameObject> all = new List<GameObject>();
		internal static bool inStep;
		internal static void Register(GameObject g) => all.Add(g);
		internal static GameObject[] Objects() => all.ToArray();
		internal static void Walk(Transform t, Action<GameObject> f) { f(t.go); foreach (Transform c in t.children.ToArray()) Walk(c, f); }

		internal static GameObject Find(string name)
		{
			if (string.IsNullOrEmpty(name)) return null;
			bool rooted = name.StartsWith("/");
			string[] parts = name.Trim('/').Split('/');
			foreach (GameObject g in all)
			{
				if (!g.activeInHierarchy || g.name != parts[parts.Length - 1]) continue;
				Transform t = g.transform; bool ok = true;
				for (int i = parts.Length - 2; i >= 0 && ok; i--) { t = t.parentT; ok = t != null && t.go.name == parts[i]; }
				if (ok && (!rooted || t.parentT == null)) return g;
			}
			return null;
		}

		static readonly Dictionary<string, Type> typeCache = new Dictionary<string, Type>();
		internal static Type FindType(string name)
		{
			if (typeCache.TryGetValue(name, out Type found)) return found;
			foreach (Assembly a in AppDomain.CurrentDomain.GetAssemblies())
			{
				Type t = a.GetType(name);
				if (t == null)
				{
					Type[] ts; try { ts = a.GetTypes(); } catch (ReflectionTypeLoadException e) { ts = e.Types; }
					foreach (Type x in ts) if (x != null && x.Name == name) { t = x; break; }
				}
				if (t != null && typeof(Component).IsAssignableFrom(t)) return typeCache[name] = t;
			}
			return null;
		}

		// ---- lifecycle ----
		internal static void Wake(Component c)
		{
			if (c.awoken || c.destroyed) return;
			c.awoken = true;
			try { c.EngineAwake(); } catch (Exception e) { Debug.LogException(e); }
			if (c is MonoBehaviour mb)
			{
				Call(mb, "Awake");
				if (mb.enabledFlag && !mb.destroyed && mb.go.activeInHierarchy) Call(mb, "OnEnable");
			}
		}
		internal static void WithActivity(Transform t, Action change)
		{
			var before = new List<KeyValuePair<GameObject, bool>>();
			Walk(t, g => before.Add(new KeyValuePair<GameObject, bool>(g, g.activeInHierarchy)));
			change();
			foreach (var p in before) if (!p.Key.destroyed && p.Key.activeInHierarchy != p.Value) ActiveChanged(p.Key, !p.Value);
		}
		internal static void ActiveChanged(GameObject g, bool nowActive)
		{
			foreach (Component c in g.components.ToArray())
			{
				if (c.destroyed) continue;
				if (nowActive)
				{
					if (!c.awoken) Wake(c);
					else if (c is AudioSource) c.EngineAwake(); // playOnAwake plays on each enable
					else if (c is MonoBehaviour mb && mb.enabledFlag) Call(mb, "OnEnable");
				}
				else if (c is MonoBehaviour mb && c.awoken)
				{
					if (mb.enabledFlag) Call(mb, "OnDisable");
					StopCoroutines(mb, x => true);
				}
				else if (c is AudioSource a) a.Stop(); // a disabled source stops
			}
		}

		// ---- messages ----
		static readonly Dictionary<(Type, string), MethodInfo[]> methodCache = new Dictionary<(Type, string), MethodInfo[]>();
		static MethodInfo[] Methods(Type type, string name)
		{
			if (methodCache.TryGetValue((type, name), out MethodInfo[] ms)) return ms;
			var l = new List<MethodInfo>();
			for (Type t = type; t != null && t != typeof(MonoBehaviour) && t != typeof(object); t = t.BaseType)
				foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (m.Name == name && !m.IsGenericMethodDefinition && m.GetParameters().Length <= 1) l.Add(m);
			return methodCache[(type, name)] = l.ToArray();
		}
		internal static bool Has(MonoBehaviour mb, string name) => Methods(mb.GetType(), name).Length > 0;
		internal static object Invoke(MonoBehaviour mb, string name, object arg, bool forCoroutine, out bool found)
		{
			MethodInfo pick = null, zero = null, one = null;
			foreach (MethodInfo m in Methods(mb.GetType(), name))
			{
				ParameterInfo[] ps = m.GetParameters();
				if (ps.Length == 0) { if (zero == null) zero = m; }
				else if (one == null && (arg == null ? !ps[0].ParameterType.IsValueType || ps[0].ParameterType == typeof(int) : ps[0].ParameterType.IsInstanceOfType(arg))) one = m;
			}
			pick = arg != null ? one ?? zero : zero ?? one;
			found = pick != null;
			if (pick == null) return null;
			object[] args = pick.GetParameters().Length == 0 ? null : new object[] { arg ?? (pick.GetParameters()[0].ParameterType.IsValueType ? Activator.CreateInstance(pick.GetParameters()[0].ParameterType) : null) };
			object r;
			try { r = pick.Invoke(mb, args); }
			catch (TargetInvocationException e) { Debug.LogException(e.InnerException ?? e); return null; }
			catch (Exception e) { Debug.LogException(e); return null; }
			if (!forCoroutine && r is IEnumerator en && !mb.destroyed && mb.go.activeInHierarchy) StartCoroutine(mb, en, name);
			return r;
		}
		internal static void Call(MonoBehaviour mb, string name) { if (Methods(mb.GetType(), name).Length > 0) Invoke(mb, name, null, false, out bool _); }
		internal static void Call(MonoBehaviour mb, string name, object arg) { if (Methods(mb.GetType(), name).Length > 0) Invoke(mb, name, arg, false, out bool _); }
		internal static bool SendTo(GameObject g, string name, object arg)
		{
			bool any = false;
			foreach (Component c in g.components.ToArray())
				if (c is MonoBehaviour mb && !mb.destroyed) { Invoke(mb, name, arg, false, out bool f); any |= f; }
			return any;
		}

		// ---- coroutines ----
		static readonly List<Coroutine> coroutines = new List<Coroutine>();
		internal static Coroutine StartCoroutine(MonoBehaviour mb, IEnumerator e, string name)
		{
			if (e == null) return null;
			if (mb.destroyed || !mb.go.activeInHierarchy)
			{
				Debug.LogError("Coroutine couldn't be started because the the game object '" + mb.name + "' is inactive!");
				return null;
			}
			var co = new Coroutine { owner = mb, root = e, methodName = name };
			co.stack.Push(e);
			coroutines.Add(co);
			Advance(co);
			return co;
		}
		static void Advance(Coroutine co)
		{
			while (!co.done)
			{
				if (co.stack.Count == 0) { co.done = true; break; }
				IEnumerator top = co.stack.Peek();
				bool moved;
				try { moved = top.MoveNext(); }
				catch (Exception ex) { Debug.LogException(ex); co.done = true; break; }
				if (co.done) break;
				if (!moved) { co.stack.Pop(); continue; }
				object y = top.Current;
				if (y is IEnumerator ie) { co.stack.Push(ie); continue; }
				co.wait = y; co.waitFrame = Time.frameCount;
				if (y is WaitForSeconds w) co.waitUntil = Time.time + w.seconds;
				return;
			}
		}
		static bool Ready(Coroutine co, bool endOfFrame)
		{
			object w = co.wait;
			if (w is WaitForEndOfFrame) return endOfFrame;
			if (endOfFrame) return false;
			if (w is Coroutine c) return c.done;
			if (w is AsyncOperation a) return a.isDone;
			if (Time.frameCount <= co.waitFrame) return false;
			if (w is WaitForSeconds) return Time.time >= co.waitUntil;
			return true;
		}
		internal static void RunCoroutines(bool endOfFrame)
		{
			foreach (Coroutine co in coroutines.ToArray())
			{
				if (co.done) continue;
				if (co.owner.destroyed || !co.owner.go.activeInHierarchy) { co.done = true; continue; }
				if (Ready(co, endOfFrame)) Advance(co);
			}
			coroutines.RemoveAll(c => c.done);
		}
		internal static void StopCoroutines(MonoBehaviour mb, Predicate<Coroutine> which)
		{
			foreach (Coroutine co in coroutines) if (co.owner == (object)mb && which(co)) co.done = true;
		}

		// ---- Invoke timers ----
		class Timer { public MonoBehaviour mb; public string name; public float at, rate; public bool dead; }
		static readonly List<Timer> timers = new List<Timer>();
		internal static void AddInvoke(MonoBehaviour mb, string name, float t, float rate) => timers.Add(new Timer { mb = mb, name = name, at = Time.time + t, rate = rate });
		internal static void CancelInvoke(MonoBehaviour mb, string name) { foreach (Timer t in timers) if (t.mb == (object)mb && (name == null || t.name == name)) t.dead = true; }
		internal static bool IsInvoking(MonoBehaviour mb, string name) { foreach (Timer t in timers) if (!t.dead && t.mb == (object)mb && (name == null || t.name == name)) return true; return false; }
		internal static void RunInvokes()
		{
			foreach (Timer t in timers.ToArray())
			{
				if (t.dead) continue;
				if (t.mb.destroyed) { t.dead = true; continue; }
				if (Time.time < t.at) continue;
				if (t.rate >= 0) t.at = Math.Max(t.at + t.rate, t.rate > 0 ? t.at + t.rate : Time.time + 1e-4f); else t.dead = true;
				Invoke(t.mb, t.name, null, false, out bool found);
				if (!found) Debug.LogError("Trying to Invoke method: " + t.mb.GetType().Name + "." + t.name + " couldn't be called.");
			}
			timers.RemoveAll(x => x.dead);
		}

		// ---- destroy ----
		static readonly List<KeyValuePair<Object, float>> doomed = new List<KeyValuePair<Object, float>>();
		internal static void QueueDestroy(Object o, float t) => doomed.Add(new KeyValuePair<Object, float>(o, Time.time + t));
		internal static void RunDestroys()
		{
			var now = doomed.FindAll(p => p.Value <= Time.time);
			doomed.RemoveAll(p => p.Value <= Time.time);
			foreach (var p in now) if (!p.Key.destroyed) DestroyNow(p.Key);
		}
		internal static void DestroyNow(Object o)
		{
			if (o.destroyed) return;
			if (o is GameObject g)
			{
				var list = new List<GameObject>();
				Walk(g.transform, x => list.Add(x));
				foreach (GameObject x in list)
					if (x.activeInHierarchy)
						foreach (Component c in x.components.ToArray())
							if (c is MonoBehaviour mb && mb.awoken && mb.enabledFlag && !mb.destroyed) Call(mb, "OnDisable");
				foreach (GameObject x in list)
					foreach (Component c in x.components.ToArray())
						if (c is MonoBehaviour mb && mb.awoken && !mb.destroyed) Call(mb, "OnDestroy");
				foreach (GameObject x in list)
				{
					x.destroyed = true;
					foreach (Component c in x.components) { c.destroyed = true; c.EngineDestroyed(); }
					all.Remove(x);
				}
				Transform t = g.transform;
				if (t.parentT != null) t.parentT.children.Remove(t);
			}
			else if (o is Component c)
			{
				if (c is Transform) { Debug.LogError("Destroying the transform component is not allowed."); return; }
				if (c is MonoBehaviour mb && mb.awoken)
				{
					if (mb.enabledFlag && mb.go.activeInHierarchy) Call(mb, "OnDisable");
					Call(mb, "OnDestroy");
				}
				c.destroyed = true; c.EngineDestroyed();
				c.go.components.Remove(c);
			}
			else o.destroyed = true;
		}

		// ---- Instantiate ----
		internal static Object Clone(Object original, Vector3? pos, Quaternion? rot)
		{
			if (Object.Dead(original)) throw new ArgumentException("The Object you want to instantiate is null.");
			GameObject src = original as GameObject ?? (original as Component)?.go;
			if (src == null)
			{
				// Any other object is copied with MemberwiseClone, a shallow copy whose reference
				// fields point at the same objects as the original's. Unity instead copies the
				// asset's serialized data into the new instance.
				var copy = (Object)typeof(object).GetMethod("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(original, null);
				copy.name = original.name + "(Clone)";
				return copy;
			}
			var map = new Dictionary<Object, Object>();
			var pairs = new List<KeyValuePair<Component, Component>>();
			GameObject root = CloneTree(src.transform, null, map, pairs);
			root.name = src.name + "(Clone)";
			foreach (var p in pairs) CopyFields(p.Key, p.Value, map);
			if (pos.HasValue) root.transform.position = pos.Value;
			if (rot.HasValue) root.transform.rotation = rot.Value;
			Walk(root.transform, g => { if (g.activeInHierarchy) foreach (Component c in g.components.ToArray()) Wake(c); });
			return map[original];
		}
		static GameObject CloneTree(Transform src, Transform parent, Dictionary<Object, Object> map, List<KeyValuePair<Component, Component>> pairs)
		{
			var g = new GameObject(true) { tag = src.go.tag, layer = src.go.layer, isStatic = src.go.isStatic };
			g.name = src.go.name; g.selfActive = src.go.selfActive || src.go.prefab;
			map[src.go] = g;
			foreach (Component c in src.go.components)
			{
				if (c.destroyed) continue;
				Component n = c is Transform ? new Transform() : (Component)Activator.CreateInstance(c.GetType(), true);
				g.Add(n); map[c] = n;
				if (c is Behaviour b) ((Behaviour)n).enabledFlag = b.enabledFlag;
				if (!(c is Transform)) pairs.Add(new KeyValuePair<Component, Component>(c, n));
			}
			Transform t = g.transform;
			t.localPosition = src.localPosition; t.localRotation = src.localRotation; t.localScale = src.localScale;
			t.parentT = parent;
			if (parent != null) parent.children.Add(t);
			all.Add(g);
			foreach (Transform c in src.children) CloneTree(c, t, map, pairs);
			return g;
		}
		static bool Serialized(FieldInfo f)
		{
			if (f.IsStatic || f.IsNotSerialized || f.IsInitOnly || f.IsLiteral) return false;
			Type d = f.DeclaringType;
			if (d == typeof(Object) || d == typeof(Component) || d == typeof(Behaviour) || d == typeof(MonoBehaviour)) return false;
			if (typeof(Delegate).IsAssignableFrom(f.FieldType)) return false;
			if (d.Assembly == typeof(Object).Assembly) return true; // stand-ins keep their state in properties: copy it all
			return f.IsPublic || f.IsDefined(typeof(SerializeField), false);
		}
		static void CopyFields(object src, object dst, Dictionary<Object, Object> map, int depth = 0)
		{
			for (Type t = src.GetType(); t != null && t != typeof(object); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (Serialized(f)) f.SetValue(dst, CopyValue(f.GetValue(src), map, depth));
		}
		static object CopyValue(object v, Dictionary<Object, Object> map, int depth)
		{
			if (v == null) return null;
			if (v is Object o) return map.TryGetValue(o, out Object m) ? m : o;
			Type t = v.GetType();
			if (t.IsPrimitive || t.IsEnum || v is string || t.IsValueType) return v;
			if (v is Array a)
			{
				Array n = Array.CreateInstance(t.GetElementType(), a.Length);
				for (int i = 0; i < a.Length; i++) n.SetValue(CopyValue(a.GetValue(i), map, depth), i);
				return n;
			}
			if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>))
			{
				var n = (IList)Activator.CreateInstance(t);
				foreach (object x in (IList)v) n.Add(CopyValue(x, map, depth));
				return n;
			}
			// Dictionaries are copied entry by entry here, though Unity's serializer does not
			// store dictionaries, so a clone made by Unity does not carry their entries over.
			if (v is IDictionary d && t.GetConstructor(Type.EmptyTypes) != null)
			{
				var n = (IDictionary)Activator.CreateInstance(t);
				foreach (DictionaryEntry e in d) n[CopyValue(e.Key, map, depth)] = CopyValue(e.Value, map, depth);
				return n;
			}
			// Nested serializable classes are copied only to 8 levels deep here, while Unity's
			// serializer goes to 10 levels before it stops.
			if (t.Assembly != typeof(object).Assembly && t.IsSerializable && depth < 8 && !(v is Delegate) && t.GetConstructor(Type.EmptyTypes) != null)
			{
				object n = Activator.CreateInstance(t);
				CopyFields(v, n, map, depth + 1);
				return n;
			}
			// A value of any other type, such as a class not marked serializable, is shared by
			// reference between original and clone. Unity does not serialize such a field, so its
			// clone does not receive the value.
			return v;
		}

		// ---- scenes ----
		internal static string loadedName = "";
		internal static int loadedIndex = -1;
		internal static float levelLoadTime;
		static string pendingScene; static bool pendingAdditive;
		internal static readonly List<AsyncOperation> asyncOps = new List<AsyncOperation>();
		internal static void LoadScene(string name, bool additive)
		{
			if (inStep) { pendingScene = name; pendingAdditive = additive; }
			else DoLoad(name, additive);
		}
		internal static void RunPendingLoad()
		{
			foreach (AsyncOperation op in asyncOps.ToArray())
			{
				if (op.progressValue < 0.9f) { op.progressValue = 0.9f; continue; }
				if (!op.allowSceneActivation) continue;
				asyncOps.Remove(op);
				DoLoad(op.scene, op.additive);
				op.progressValue = 1f; op.done = true;
			}
			if (pendingScene != null) { string s = pendingScene; pendingScene = null; DoLoad(s, pendingAdditive); }
		}
		internal static void DoLoad(string name, bool additive)
		{
			int idx = EngineHost.Scenes.IndexOf(name);
			// In this stub, a scene missing from EngineHost.Scenes only draws a warning, and a
			// non-additive load still destroys the current objects and raises the loaded
			// callbacks. Unity logs an error and leaves the current scene as it is.
			if (idx < 0) Debug.LogWarning("Level '" + name + "' (-1) couldn't be loaded because it has not been added to the build settings.");
			if (!additive)
			{
				foreach (GameObject g in all.ToArray())
					if (!g.destroyed && g.transform.parentT == null && !g.keep) DestroyNow(g);
				doomed.RemoveAll(p => p.Key.destroyed);
				loadedName = name; loadedIndex = idx; levelLoadTime = Time.time;
			}
			EngineHost.RaiseSceneLoaded(name);
			if (!additive)
				foreach (GameObject g in all.ToArray())
					if (!g.destroyed && g.activeInHierarchy)
						foreach (Component c in g.components.ToArray())
							if (c is MonoBehaviour mb && !mb.destroyed && mb.enabledFlag) Call(mb, "OnLevelWasLoaded", idx);
		}
		internal static bool Loading => pendingScene != null || asyncOps.Count > 0;

		internal static void Clear()
		{
			foreach (GameObject g in all.ToArray()) if (!g.destroyed && g.transform.parentT == null) { try { DestroyNow(g); } catch (Exception e) { Debug.LogException(e); } }
			all.Clear(); coroutines.Clear(); timers.Clear(); doomed.Clear(); asyncOps.Clear();
			pendingScene = null; loadedName = ""; loadedIndex = -1; levelLoadTime = 0; inStep = false;
		}
	}
}
