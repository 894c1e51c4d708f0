// Stands in for Unity's rendering-side types (Renderer, Material, Shader, Texture, Mesh, Light, TextMesh, RenderSettings, Terrain, Gizmos) and the immediate GUI: they keep their values and draw nothing.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Shader : Object
	{
		/// <summary>
		/// Any name gives a new shader. Unity's Shader.Find returns null when no shader has that
		/// name.
		/// </summary>
		public static Shader Find(string name) => new Shader { name = name };
	}

	public class Material : Object
	{
		readonly Dictionary<string, object> props = new Dictionary<string, object>();
		public Material(Shader shader) { this.shader = shader; }
		public Material(Material source) { if (source != null) { shader = source.shader; foreach (var p in source.props) props[p.Key] = p.Value; name = source.name; } }
		public Material(string contents) { }
		internal Material() { }
		public Shader shader { get; set; }
		public Color color { get { return GetColor("_Color"); } set { SetColor("_Color", value); } }
		public Texture mainTexture { get { return GetTexture("_MainTex"); } set { SetTexture("_MainTex", value); } }
		T Get<T>(string n, T def) { object v; return props.TryGetValue(n, out v) && v is T t ? t : def; }
		public void SetColor(string n, Color c) => props[n] = c;
		public Color GetColor(string n) => Get(n, Color.white);
		public void SetFloat(string n, float f) => props[n] = f;
		public float GetFloat(string n) => Get(n, 0f);
		public void SetInt(string n, int i) => props[n] = (float)i;
		public int GetInt(string n) => (int)Get(n, 0f);
		public void SetTexture(string n, Texture t) => props[n] = t;
		public Texture GetTexture(string n) => Get<Texture>(n, null);
		public void SetTextureScale(string n, Vector2 s) => props[n + "#s"] = s;
		public Vector2 GetTextureScale(string n) => Get(n + "#s", Vector2.one);
	}

	public enum TextureFormat { Alpha8 = 1, ARGB4444 = 2, RGB24 = 3, RGBA32 = 4, ARGB32 = 5, RGB565 = 7, DXT1 = 10, DXT5 = 12 }
	public enum TextureWrapMode { Repeat, Clamp }
	public class Texture : Object
	{
		public virtual int width { get; set; } = 1;
		public virtual int height { get; set; } = 1;
		public TextureWrapMode wrapMode { get; set; }
	}
	public class Texture2D : Texture
	{
		Color[] pixels;
		public Texture2D(int width, int height) { this.width = width; this.height = height; }
		public Texture2D(int width, int height, TextureFormat format, bool mipmap) : this(width, height) { this.format = format; }
		internal Texture2D() { }
		public TextureFormat format { get; private set; } = TextureFormat.ARGB32;
		Color[] Px { get { if (pixels == null || pixels.Length != width * height) pixels = new Color[Math.Max(1, width * height)]; return pixels; } }
		public Color GetPixel(int x, int y) => x >= 0 && y >= 0 && x < width && y < height ? Px[y * width + x] : Color.clear;
		/// <summary>
		/// Reads one pixel with no blending. Unity interpolates between the nearest pixels.
		/// </summary>
		public Color GetPixelBilinear(float u, float v) => GetPixel((int)(u * (width - 1)), (int)(v * (height - 1)));
		public void Apply() { }
		public void Apply(bool updateMipmaps) { }
		public void Apply(bool updateMipmaps, bool makeNoLongerReadable) { }
		/// <summary>
		/// Only checks for null. The bytes are not decoded and the size stays as it was, whereas
		/// Unity's LoadImage replaces the texture with the decoded image and resizes it.
		/// </summary>
		public bool LoadImage(byte[] data) => data != null;
	}
	public class RenderTexture : Texture
	{
		public RenderTexture(int w, int h, int depth) { width = w; height = h; this.depth = depth; }
		public int depth { get; set; }
		public static RenderTexture active { get; set; }
		public bool Create() => true;
		public void Release() { }
	}
	public class Sprite : Object
	{
		public Texture2D texture { get; set; }
		public Rect rect { get; set; }
		public Bounds bounds => new Bounds(Vector3.zero, new Vector3(rect.width, rect.height, 0) / 100f);
		public static Sprite Create(Texture2D t, Rect r, Vector2 pivot) => new Sprite { texture = t, rect = r, name = t != null ? t.name : "" };
		/// <summary>
		/// pixelsPerUnit and pivot are ignored, and bounds always assumes 100 pixels per unit
		/// centred on the origin. Unity uses both.
		/// </summary>
		public static Sprite Create(Texture2D t, Rect r, Vector2 pivot, float pixelsPerUnit) => Create(t, r, pivot);
	}

	public class Mesh : Object
	{
		public Vector3[] vertices { get; set; } = new Vector3[0];
		public Vector3[] normals { get; set; } = new Vector3[0];
		public Vector2[] uv { get; set; } = new Vector2[0];
		public Color[] colors { get; set; } = new Color[0];
		public int[] triangles { get; set; } = new int[0];
		public int vertexCount => vertices.Length;
		public Bounds bounds { get; set; } = new Bounds(Vector3.zero, Vector3.one);
		public int[] GetTriangles(int sub) => triangles;
		public void Clear() { vertices = new Vector3[0]; normals = new Vector3[0]; uv = new Vector2[0]; triangles = new int[0]; colors = new Color[0]; }
		public void Clear(bool keepLayout) => Clear();
	}
	public class MeshFilter : Component
	{
		Mesh m;
		public Mesh sharedMesh { get; set; }
		public Mesh mesh { get { if (m == null) { m = sharedMesh != null ? Object.Instantiate(sharedMesh) : new Mesh(); sharedMesh = m; } return m; } set { m = value; sharedMesh = value; } }
	}

	public class Renderer : Component
	{
		Material[] mats;
		public bool enabled { get; set; } = true;
		public bool castShadows { get; set; } = true;
		public Material sharedMaterial { get { return sharedMaterials.Length > 0 ? sharedMaterials[0] : null; } set { sharedMaterials = new[] { value }; } }
		public Material[] sharedMaterials { get { return mats ?? (mats = new[] { new Material { name = "Default-Material" } }); } set { mats = value; } }
		public Material material { get { return materials.Length > 0 ? materials[0] : null; } set { sharedMaterial = value; } }
		HashSet<Material> own; // as Unity: reading material(s) gives this renderer its own copy of a shared material, once
		public Material[] materials { get { Material[] m = sharedMaterials; own = own ?? new HashSet<Material>(); for (int i = 0; i < m.Length; i++) if (m[i] != null && !own.Contains(m[i])) { m[i] = new Material(m[i]) { name = m[i].name + " (Instance)" }; own.Add(m[i]); } return m; } set { mats = value; } }
		public Bounds bounds
		{
			get
			{
				MeshFilter mf = GetComponent<MeshFilter>();
				Bounds lb = mf != null && mf.sharedMesh != null ? mf.sharedMesh.bounds : new Bounds(Vector3.zero, Vector3.one);
				Matrix4x4 m = transform.localToWorldMatrix;
				var b = new Bounds(m.MultiplyPoint3x4(lb.center), Vector3.zero);
				for (int i = 0; i < 8; i++) b.Encapsulate(m.MultiplyPoint3x4(lb.center + Vector3.Scale(lb.extents, new Vector3((i & 1) == 0 ? -1 : 1, (i & 2) == 0 ? -1 : 1, (i & 4) == 0 ? -1 : 1))));
				return b;
			}
		}
	}
	public class MeshRenderer : Renderer { }

	public enum TextAnchor { UpperLeft, UpperCenter, UpperRight, MiddleLeft, MiddleCenter, MiddleRight, LowerLeft, LowerCenter, LowerRight }
	public enum TextAlignment { Left, Center, Right }
	public enum FontStyle { Normal, Bold, Italic, BoldAndItalic }
	public class Font : Object { public Material material { get; set; } public int fontSize => 16; }
	public class TextMesh : Component
	{
		public string text { get; set; } = "";
		public Color color { get; set; } = Color.white;
		public Font font { get; set; }
		public int fontSize { get; set; }
		public float lineSpacing { get; set; } = 1f;
		public TextAnchor anchor { get; set; }
		public TextAlignment alignment { get; set; }
		public FontStyle fontStyle { get; set; }
		public float tabSize { get; set; } = 4f;
		public bool richText { get; set; } = true;
	}

	public enum LightType { Spot, Directional, Point, Area }
	public class Light : Behaviour
	{
		public LightType type { get; set; } = LightType.Point;
		public Color color { get; set; } = Color.white;
		public float intensity { get; set; } = 1f;
		public float range { get; set; } = 10f;
		public int cullingMask { get; set; } = -1;
	}

	public enum FogMode { Linear = 1, Exponential, ExponentialSquared }
	public static class RenderSettings
	{
		public static bool fog { get; set; }
		public static Color fogColor { get; set; } = Color.gray;
		public static float fogDensity { get; set; } = 0.01f;
		public static FogMode fogMode { get; set; } = FogMode.ExponentialSquared;
		public static float fogStartDistance { get; set; }
		public static float fogEndDistance { get; set; } = 300f;
		public static Material skybox { get; set; }
	}

	public class Terrain : Behaviour
	{
		public bool castShadows { get; set; }
		public static Terrain activeTerrain
		{
			get { foreach (GameObject g in World.all) if (!g.destroyed && g.activeInHierarchy) { Terrain t = g.GetComponent<Terrain>(); if (t != null && t.enabled) return t; } return null; }
		}
		// a flat terrain: its height is the terrain object's own height
		public float SampleHeight(Vector3 worldPosition) => transform.position.y;
		public void Flush() { }
	}

	public static class Gizmos
	{
		public static Color color { get; set; } = Color.white;
		public static Matrix4x4 matrix { get; set; } = Matrix4x4.identity;
		public static void DrawIcon(Vector3 c, string name) { }
		public static void DrawIcon(Vector3 c, string name, bool allowScaling) { }
		public static void DrawLine(Vector3 a, Vector3 b) { }
		public static void DrawRay(Vector3 a, Vector3 d) { }
		public static void DrawRay(Ray r) { }
	}

}
