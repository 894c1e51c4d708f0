// Stands in for Unity's physics and camera: colliders as world bounds, raycasts (slab test), trigger/collision messages, CharacterController, Rigidbody, Camera projection, LayerMask, NavMeshAgent.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>
	/// Imitates Unity physics, camera and navigation using axis-aligned world boxes. Each
	/// collider's box comes from its local box and its transform. Raycasts test rays against those
	/// boxes and sort the hits by distance. A per-frame Simulate pass compares the overlapping
	/// pairs with the previous frame's set to send enter, stay and exit messages. Rigidbody,
	/// CharacterController and NavMeshAgent move their transforms directly.
	/// </summary>
	public enum CollisionFlags { None = 0, Sides = 1, Above = 2, Below = 4 }
	public enum ForceMode { Force = 0, Acceleration = 5, Impulse = 1, VelocityChange = 2 }
	public enum RigidbodyInterpolation { None, Interpolate, Extrapolate }

	public class PhysicMaterial : Object { public float dynamicFriction { get; set; } public float staticFriction { get; set; } public float bounciness { get; set; } }

	public class Collider : Component
	{
		public bool enabled { get; set; } = true;
		public bool isTrigger { get; set; }
		public PhysicMaterial material { get; set; }
		public PhysicMaterial sharedMaterial { get; set; }
		public Rigidbody attachedRigidbody { get { for (Transform t = transform; t != null; t = t.parentT) { Rigidbody r = t.go.GetComponent<Rigidbody>(); if (r != null) return r; } return null; } }
		internal virtual Bounds LocalBox => new Bounds(Vector3.zero, Vector3.one);
		public virtual Bounds bounds
		{
			get
			{
				Bounds lb = LocalBox; Matrix4x4 m = transform.localToWorldMatrix;
				Vector3 c = m.MultiplyPoint3x4(lb.center), e = lb.extents;
				Vector3 ax = m.MultiplyVector(new Vector3(e.x, 0, 0)), ay = m.MultiplyVector(new Vector3(0, e.y, 0)), az = m.MultiplyVector(new Vector3(0, 0, e.z));
				Vector3 ext = new Vector3(Math.Abs(ax.x) + Math.Abs(ay.x) + Math.Abs(az.x), Math.Abs(ax.y) + Math.Abs(ay.y) + Math.Abs(az.y), Math.Abs(ax.z) + Math.Abs(ay.z) + Math.Abs(az.z));
				return new Bounds(c, ext * 2f);
			}
		}
		internal bool Live => !destroyed && enabled && go != null && go.activeInHierarchy;
		/// <summary>
		/// Tests only the world axis-aligned box, not the collider's real shape as Unity does.
		/// </summary>
		public bool Raycast(Ray ray, out RaycastHit hit, float distance)
		{
			hit = default(RaycastHit);
			float d; Vector3 n;
			if (!Live || !bounds.IntersectRay(ray, out d, out n) || d > distance) return false;
			hit = new RaycastHit { point = ray.GetPoint(d), distance = d, normal = n, collider = this };
			return true;
		}
	}
	public class BoxCollider : Collider
	{
		public Vector3 center { get; set; }
		public Vector3 size { get; set; } = Vector3.one;
		internal override Bounds LocalBox => new Bounds(center, size);
	}
	public class MeshCollider : Collider
	{
		/// <summary>
		/// sharedMesh is never read, so bounds and raycasts use the base unit box, while Unity uses
		/// the mesh.
		/// </summary>
		public Mesh sharedMesh { get; set; }
	}

	public class CharacterController : Collider
	{
		public Vector3 center { get; set; }
		public float radius { get; set; } = 0.5f;
		public float height { get; set; } = 2f;
		public bool detectCollisions { get; set; } = true;
		/// <summary>
		/// Always true in this stub, whereas Unity reports whether the last Move touched the
		/// ground.
		/// </summary>
		public bool isGrounded => true;
		public Vector3 velocity { get; private set; }
		public CollisionFlags collisionFlags { get; private set; } = CollisionFlags.Below;
		internal override Bounds LocalBox => new Bounds(center, new Vector3(radius * 2f, Math.Max(height, radius * 2f), radius * 2f));
		/// <summary>
		/// Moves by the full motion with no sliding or blocking, unlike Unity, and always reports
		/// Below.
		/// </summary>
		public CollisionFlags Move(Vector3 motion)
		{
			if (!enabled) return CollisionFlags.None; // Unity: Move on a disabled controller does nothing
			transform.position += motion;
			velocity = Time.deltaTime > 0 ? motion / Time.deltaTime : Vector3.zero;
			return collisionFlags = CollisionFlags.Below;
		}
		public bool SimpleMove(Vector3 speed) { speed.y = 0; Move(speed * Time.deltaTime); velocity = speed; return true; }
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity { get; set; }
		public Vector3 angularVelocity { get; set; }
		public float mass { get; set; } = 1f;
		public float drag { get; set; }
		public bool isKinematic { get; set; }
		public bool useGravity { get; set; } = true;
		public bool detectCollisions { get; set; } = true;
		public RigidbodyInterpolation interpolation { get; set; }
		public Vector3 position { get { return transform.position; } set { transform.position = value; } }
		public Quaternion rotation { get { return transform.rotation; } set { transform.rotation = value; } }
		public void AddForce(Vector3 f) => AddForce(f, ForceMode.Force);
		public void AddForce(Vector3 f, ForceMode mode)
		{
			if (isKinematic) return;
			float dt = Time.deltaTime > 0 ? Time.deltaTime : Time.fixedDeltaTime;
			velocity += mode == ForceMode.Force ? f * dt / mass : mode == ForceMode.Acceleration ? f * dt : mode == ForceMode.Impulse ? f / mass : f;
		}
		public void AddForce(float x, float y, float z) => AddForce(new Vector3(x, y, z));
		/// <summary>
		/// The position is ignored here, so no torque results, unlike Unity.
		/// </summary>
		public void AddForceAtPosition(Vector3 f, Vector3 pos) => AddForce(f);
		public void AddForceAtPosition(Vector3 f, Vector3 pos, ForceMode mode) => AddForce(f, mode);
		public void AddRelativeForce(Vector3 f) => AddForce(transform.TransformDirection(f));
		public void AddRelativeForce(Vector3 f, ForceMode mode) => AddForce(transform.TransformDirection(f), mode);
		public void AddTorque(Vector3 t) { if (!isKinematic) angularVelocity += t * Time.deltaTime / mass; }
		/// <summary>
		/// The mode is ignored in this stub, while Unity applies each ForceMode differently.
		/// </summary>
		public void AddTorque(Vector3 t, ForceMode mode) => AddTorque(t);
		public void Sleep() { velocity = Vector3.zero; angularVelocity = Vector3.zero; }
		public void WakeUp() { }
		/// <summary>
		/// Gravity and drag are never applied here, while Unity adds gravity when useGravity is
		/// set.
		/// </summary>
		internal override void EngineUpdate(float dt)
		{
			if (isKinematic || dt <= 0) return;
			if (velocity != Vector3.zero) transform.position += velocity * dt;
			if (angularVelocity != Vector3.zero) transform.rotation = Quaternion.AngleAxis(angularVelocity.magnitude * dt * Mathf.Rad2Deg, angularVelocity) * transform.rotation;
		}
	}

	public struct RaycastHit
	{
		public Vector3 point { get; set; }
		public Vector3 normal { get; set; }
		public float distance { get; set; }
		/// <summary>
		/// Always zero in this stub, while Unity gives the UV of the hit on a mesh collider.
		/// </summary>
		public Vector2 textureCoord => Vector2.zero;
		public Collider collider { get; set; }
		public Rigidbody rigidbody => collider != null ? collider.attachedRigidbody : null;
		public Transform transform => collider != null ? collider.transform : null;
	}

	public struct ContactPoint
	{
		public Vector3 point { get; set; }
		public Vector3 normal { get; set; }
		public Collider thisCollider { get; set; }
		public Collider otherCollider { get; set; }
	}

	public class Collision
	{
		public Collider collider { get; internal set; }
		public Rigidbody rigidbody => collider != null ? collider.attachedRigidbody : null;
		public GameObject gameObject => collider != null ? collider.gameObject : null;
		public Transform transform => collider != null ? collider.transform : null;
		public Vector3 relativeVelocity { get; internal set; }
		public ContactPoint[] contacts { get; internal set; } = new ContactPoint[0];
	}

	public static class Physics
	{
		public const int IgnoreRaycastLayer = 4;
		public const int DefaultRaycastLayers = ~IgnoreRaycastLayer;
		public static Vector3 gravity { get; set; } = new Vector3(0, -9.81f, 0);
		static readonly HashSet<(Collider, Collider)> ignored = new HashSet<(Collider, Collider)>();
		static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();

		public static void IgnoreCollision(Collider a, Collider b) => IgnoreCollision(a, b, true);
		public static void IgnoreCollision(Collider a, Collider b, bool ignore) { if (ignore) { ignored.Add((a, b)); ignored.Add((b, a)); } else { ignored.Remove((a, b)); ignored.Remove((b, a)); } }

		static List<Collider> LiveColliders()
		{
			var l = new List<Collider>();
			foreach (GameObject g in World.Objects())
				if (!g.destroyed && g.activeInHierarchy)
					foreach (Component c in g.components) if (c is Collider col && col.enabled && !col.destroyed) l.Add(col);
			return l;
		}
		public static RaycastHit[] RaycastAll(Ray ray, float distance = Mathf.Infinity, int layerMask = DefaultRaycastLayers)
		{
			var hits = new List<RaycastHit>();
			foreach (Collider c in LiveColliders())
			{
				if ((layerMask & (1 << c.gameObject.layer)) == 0) continue;
				if (c.bounds.Contains(ray.origin)) continue; // Unity: a ray starting inside a collider does not hit it
				RaycastHit h;
				if (c.Raycast(ray, out h, distance)) hits.Add(h);
			}
			hits.Sort((a, b) => a.distance.CompareTo(b.distance));
			return hits.ToArray();
		}
		public static RaycastHit[] RaycastAll(Vector3 origin, Vector3 dir, float distance = Mathf.Infinity, int layerMask = DefaultRaycastLayers) => RaycastAll(new Ray(origin, dir), distance, layerMask);
		public static bool Raycast(Ray ray, out RaycastHit hit, float distance = Mathf.Infinity, int layerMask = DefaultRaycastLayers)
		{
			RaycastHit[] a = RaycastAll(ray, distance, layerMask);
			hit = a.Length > 0 ? a[0] : default(RaycastHit);
			return a.Length > 0;
		}
		public static bool Raycast(Ray ray, float distance = Mathf.Infinity, int layerMask = DefaultRaycastLayers) { RaycastHit h; return Raycast(ray, out h, distance, layerMask); }
		public static bool Raycast(Vector3 origin, Vector3 dir, out RaycastHit hit, float distance = Mathf.Infinity, int layerMask = DefaultRaycastLayers) => Raycast(new Ray(origin, dir), out hit, distance, layerMask);
		public static bool Raycast(Vector3 origin, Vector3 dir, float distance = Mathf.Infinity, int layerMask = DefaultRaycastLayers) { RaycastHit h; return Raycast(new Ray(origin, dir), out h, distance, layerMask); }
		public static bool Linecast(Vector3 a, Vector3 b, int layerMask = DefaultRaycastLayers) { RaycastHit h; return Linecast(a, b, out h, layerMask); }
		public static bool Linecast(Vector3 a, Vector3 b, out RaycastHit hit, int layerMask = DefaultRaycastLayers) => Raycast(a, b - a, out hit, (b - a).magnitude, layerMask);

		internal static void Reset() { ignored.Clear(); touching.Clear(); gravity = new Vector3(0, -9.81f, 0); }

		static void Notify(Collider self, Collider other, string msg, bool collision)
		{
			object arg = collision ? new Collision { collider = other, relativeVelocity = (other.attachedRigidbody != null ? other.attachedRigidbody.velocity : Vector3.zero) - (self.attachedRigidbody != null ? self.attachedRigidbody.velocity : Vector3.zero), contacts = new[] { new ContactPoint { point = self.bounds.ClosestPoint(other.bounds.center), normal = (self.bounds.center - other.bounds.center).normalized, thisCollider = self, otherCollider = other } } } : (object)other;
			World.SendTo(self.gameObject, msg, arg);
			Rigidbody rb = self.attachedRigidbody;
			if (rb != null && rb.gameObject != self.gameObject) World.SendTo(rb.gameObject, msg, arg);
		}
		// one pass a frame: triggers (a mover overlapping a trigger) and collisions (two solid colliders, one a mover)
		internal static void Simulate(float dt)
		{
			List<Collider> live = LiveColliders();
			var now = new HashSet<(Collider, Collider)>();
			var bounds = new Dictionary<Collider, Bounds>();
			var body = new Dictionary<Collider, Rigidbody>();
			var movers = new List<Collider>();
			foreach (Collider c in live) { body[c] = c.attachedRigidbody; if (c is CharacterController || body[c] != null) movers.Add(c); }
			foreach (Collider c in live) bounds[c] = c.bounds;
			foreach (Collider a in movers)
				foreach (Collider b in live)
				{
					if (a == b || a.gameObject == b.gameObject || ignored.Contains((a, b))) continue;
					bool bMover = b is CharacterController || body[b] != null;
					if (bMover && b.id > a.id) continue; // each mover pair once
					if (body[a] != null && body[a] == body[b]) continue;
					if (!a.isTrigger && !b.isTrigger && (a is CharacterController || b is CharacterController)) continue;
					if (!bounds[a].Intersects(bounds[b])) continue;
					now.Add((a, b));
				}
			foreach (var p in now)
			{
				bool trig = p.Item1.isTrigger || p.Item2.isTrigger;
				string msg = touching.Contains(p) ? (trig ? "OnTriggerStay" : "OnCollisionStay") : (trig ? "OnTriggerEnter" : "OnCollisionEnter");
				if (p.Item1.destroyed || p.Item2.destroyed) continue;
				Notify(p.Item1, p.Item2, msg, !trig);
				if (!p.Item2.destroyed && !p.Item1.destroyed) Notify(p.Item2, p.Item1, msg, !trig);
			}
			foreach (var p in touching)
				if (!now.Contains(p) && !p.Item1.destroyed && !p.Item2.destroyed && p.Item1.gameObject.activeInHierarchy && p.Item2.gameObject.activeInHierarchy)
				{
					bool trig = p.Item1.isTrigger || p.Item2.isTrigger;
					string msg = trig ? "OnTriggerExit" : "OnCollisionExit";
					Notify(p.Item1, p.Item2, msg, !trig);
					if (!p.Item2.destroyed && !p.Item1.destroyed) Notify(p.Item2, p.Item1, msg, !trig);
				}
			touching = now;
		}
	}

	public struct LayerMask
	{
		static readonly string[] names = { "Default", "TransparentFX", "Ignore Raycast", "", "Water", "UI" };
		int mask;
		public int value { get { return mask; } set { mask = value; } }
		public static implicit operator int(LayerMask m) => m.mask;
		public static implicit operator LayerMask(int i) => new LayerMask { mask = i };
		public static int NameToLayer(string name) { int i = Array.IndexOf(names, name); return string.IsNullOrEmpty(name) ? -1 : i; }
	}

	public class Camera : Behaviour
	{
		public float fieldOfView { get; set; } = 60f;
		public bool orthographic { get; set; }
		public float orthographicSize { get; set; } = 5f;
		public float nearClipPlane { get; set; } = 0.3f;
		public float farClipPlane { get; set; } = 1000f;
		public float depth { get; set; }
		public int cullingMask { get; set; } = -1;
		public Color backgroundColor { get; set; } = new Color(0.19f, 0.3f, 0.47f, 0f);
		public Rect rect { get; set; } = new Rect(0, 0, 1, 1);
		public Rect pixelRect { get { Rect r = rect; return new Rect(r.x * Screen.width, r.y * Screen.height, r.width * Screen.width, r.height * Screen.height); } set { rect = new Rect(value.x / Screen.width, value.y / Screen.height, value.width / Screen.width, value.height / Screen.height); } }
		/// <summary>
		/// Setting aspect does nothing here, while in Unity it overrides the ratio taken from the
		/// viewport.
		/// </summary>
		public float aspect { get { Rect r = pixelRect; return r.height > 0 ? r.width / r.height : 1f; } set { } }
		public Matrix4x4 worldToCameraMatrix => Matrix4x4.Scale(new Vector3(1, 1, -1)) * Matrix4x4.TRS(transform.position, transform.rotation, Vector3.one).inverse;
		Matrix4x4? proj;
		public Matrix4x4 projectionMatrix
		{
			get
			{
				if (proj.HasValue) return proj.Value;
				var m = new Matrix4x4(); float n = nearClipPlane, f = farClipPlane;
				if (orthographic) { m.m00 = 1f / (orthographicSize * aspect); m.m11 = 1f / orthographicSize; m.m22 = -2f / (f - n); m.m23 = -(f + n) / (f - n); m.m33 = 1f; return m; }
				float c = 1f / TanHalf;
				m.m00 = c / aspect; m.m11 = c; m.m22 = -(f + n) / (f - n); m.m23 = -2f * f * n / (f - n); m.m32 = -1f;
				return m;
			}
			set { proj = value; }
		}
		/// <summary>
		/// Empty in this stub, while Unity renders the camera.
		/// </summary>
		public void Render() { }

		public static Camera current { get; internal set; }
		public static Camera main
		{
			get
			{
				foreach (GameObject g in World.all)
					if (!g.destroyed && g.tag == "MainCamera" && g.activeInHierarchy) { Camera c = g.GetComponent<Camera>(); if (c != null && c.enabled) return c; }
				return null;
			}
		}

		float TanHalf => (float)Math.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad);
		// camera space: x right, y up, z forward (distance from the camera plane)
		Vector3 ViewportToLocal(Vector3 v)
		{
			float nx = v.x * 2f - 1f, ny = v.y * 2f - 1f;
			if (orthographic) return new Vector3(nx * orthographicSize * aspect, ny * orthographicSize, v.z);
			return new Vector3(nx * TanHalf * aspect * v.z, ny * TanHalf * v.z, v.z);
		}
		Vector3 LocalToViewport(Vector3 l)
		{
			if (orthographic) return new Vector3((l.x / (orthographicSize * aspect) + 1f) / 2f, (l.y / orthographicSize + 1f) / 2f, l.z);
			float z = Math.Abs(l.z) < 1e-6f ? 1e-6f : l.z;
			return new Vector3((l.x / (z * TanHalf * aspect) + 1f) / 2f, (l.y / (z * TanHalf) + 1f) / 2f, l.z);
		}
		public Vector3 WorldToViewportPoint(Vector3 p) => LocalToViewport(Quaternion.Inverse(transform.rotation) * (p - transform.position));
		public Vector3 ViewportToWorldPoint(Vector3 v) => transform.position + transform.rotation * ViewportToLocal(v);
		public Vector3 ViewportToScreenPoint(Vector3 v) { Rect r = pixelRect; return new Vector3(r.x + v.x * r.width, r.y + v.y * r.height, v.z); }
		public Vector3 ScreenToViewportPoint(Vector3 s) { Rect r = pixelRect; return new Vector3((s.x - r.x) / r.width, (s.y - r.y) / r.height, s.z); }
		public Vector3 WorldToScreenPoint(Vector3 p) => ViewportToScreenPoint(WorldToViewportPoint(p));
		public Ray ViewportPointToRay(Vector3 v)
		{
			v.z = nearClipPlane;
			Vector3 origin = ViewportToWorldPoint(v);
			Vector3 dir = orthographic ? transform.forward : origin - transform.position;
			return new Ray(origin, dir);
		}
		public Ray ScreenPointToRay(Vector3 s) => ViewportPointToRay(ScreenToViewportPoint(s));
	}

	public class NavMeshAgent : Behaviour
	{
		Vector3 dest; bool hasDest, stopped;
		public float speed { get; set; } = 3.5f;
		public float angularSpeed { get; set; } = 120f;
		public float acceleration { get; set; } = 8f;
		public float stoppingDistance { get; set; }
		public float radius { get; set; } = 0.5f;
		public float height { get; set; } = 2f;
		public bool updateRotation { get; set; } = true;
		public bool updatePosition { get; set; } = true;
		public Vector3 velocity { get; set; }
		public Vector3 destination { get { return dest; } set { SetDestination(value); } }
		public bool isStopped { get { return stopped; } set { stopped = value; } }
		public bool SetDestination(Vector3 p) { dest = p; hasDest = true; stopped = false; return true; }
		public void Stop() { stopped = true; velocity = Vector3.zero; }
		public void Stop(bool stopUpdates) => Stop();
		public void Move(Vector3 offset) { transform.position += offset; }
		/// <summary>
		/// Moves in a straight line at full speed with no path or acceleration, unlike Unity's
		/// agent, which follows the NavMesh.
		/// </summary>
		internal override void EngineUpdate(float dt)
		{
			if (!hasDest || stopped || dt <= 0) { velocity = Vector3.zero; return; }
			Vector3 pos = transform.position, to = dest - pos;
			if (to.magnitude <= Math.Max(stoppingDistance, 1e-4f)) { velocity = Vector3.zero; return; }
			Vector3 next = Vector3.MoveTowards(pos, dest, speed * dt);
			velocity = (next - pos) / dt;
			if (updatePosition) transform.position = next;
			Vector3 flat = new Vector3(to.x, 0, to.z);
			if (updateRotation && flat.sqrMagnitude > 1e-6f) transform.rotation = Quaternion.RotateTowards(transform.rotation, Quaternion.LookRotation(flat), angularSpeed * dt);
		}
	}
}
