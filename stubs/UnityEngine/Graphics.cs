// Stands in for Unity's rendering-side types (Renderer, Material, Shader, Texture, Mesh, Light, TextMesh, RenderSettings, Terrain, Gizmos) and the immediate GUI: they keep their values and draw nothing.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Shader : Object
	{
		public static Shader Find(string name) => new Shader { name = name };
		public static int PropertyToID(string name) => name.GetHashCode();
		public bool isSupported => true;
		public int maximumLOD { get; set; }
		public static void SetGlobalColor(string n, Color c) { }
		public static void SetGlobalFloat(string n, float f) { }
		public static void SetGlobalTexture(string n, Texture t) { }
		public static void SetGlobalVector(string n, Vector4 v) { }
	}

	public class Material : Object
	{
		readonly Dictionary<string, object> props = new Dictionary<string, object>();
		public Material(Shader shader) { this.shader = shader; }
		public Material(Material source) { if (source != null) { shader = source.shader; foreach (var p in source.props) props[p.Key] = p.Value; name = source.name; } }
		public Material(string contents) { }
		internal Material() { }
		public Shader shader { get; set; }
		public int renderQueue { get; set; } = 2000;
		public int passCount => 1;
		public Color color { get { return GetColor("_Color"); } set { SetColor("_Color", value); } }
		public Texture mainTexture { get { return GetTexture("_MainTex"); } set { SetTexture("_MainTex", value); } }
		public Vector2 mainTextureOffset { get { return GetTextureOffset("_MainTex"); } set { SetTextureOffset("_MainTex", value); } }
		public Vector2 mainTextureScale { get { return GetTextureScale("_MainTex"); } set { SetTextureScale("_MainTex", value); } }
		T Get<T>(string n, T def) { object v; return props.TryGetValue(n, out v) && v is T t ? t : def; }
		public bool HasProperty(string n) => true;
		public void SetColor(string n, Color c) => props[n] = c;
		public Color GetColor(string n) => Get(n, Color.white);
		public void SetFloat(string n, float f) => props[n] = f;
		public float GetFloat(string n) => Get(n, 0f);
		public void SetInt(string n, int i) => props[n] = (float)i;
		public int GetInt(string n) => (int)Get(n, 0f);
		public void SetVector(string n, Vector4 v) => props[n] = v;
		public Vector4 GetVector(string n) => Get(n, Vector4.zero);
		public void SetTexture(string n, Texture t) => props[n] = t;
		public Texture GetTexture(string n) => Get<Texture>(n, null);
		public void SetTextureOffset(string n, Vector2 o) => props[n + "#o"] = o;
		public Vector2 GetTextureOffset(string n) => Get(n + "#o", Vector2.zero);
		public void SetTextureScale(string n, Vector2 s) => props[n + "#s"] = s;
		public Vector2 GetTextureScale(string n) => Get(n + "#s", Vector2.one);
		public void SetMatrix(string n, Matrix4x4 m) => props[n] = m;
		public void CopyPropertiesFromMaterial(Material m) { foreach (var p in m.props) props[p.Key] = p.Value; }
		public void EnableKeyword(string k) { }
		public void DisableKeyword(string k) { }
		public bool SetPass(int pass) => true;
	}

	public enum TextureFormat { Alpha8 = 1, ARGB4444 = 2, RGB24 = 3, RGBA32 = 4, ARGB32 = 5, RGB565 = 7, DXT1 = 10, DXT5 = 12 }
	public enum FilterMode { Point, Bilinear, Trilinear }
	public enum TextureWrapMode { Repeat, Clamp }
	public class Texture : Object
	{
		public virtual int width { get; set; } = 1;
		public virtual int height { get; set; } = 1;
		public FilterMode filterMode { get; set; } = FilterMode.Bilinear;
		public TextureWrapMode wrapMode { get; set; }
		public int anisoLevel { get; set; } = 1;
		public float mipMapBias { get; set; }
	}
	public class Texture2D : Texture
	{
		Color[] pixels;
		public Texture2D(int width, int height) { this.width = width; this.height = height; }
		public Texture2D(int width, int height, TextureFormat format, bool mipmap) : this(width, height) { this.format = format; }
		internal Texture2D() { }
		public TextureFormat format { get; private set; } = TextureFormat.ARGB32;
		public int mipmapCount => 1;
		Color[] Px { get { if (pixels == null || pixels.Length != width * height) pixels = new Color[Math.Max(1, width * height)]; return pixels; } }
		public void SetPixel(int x, int y, Color c) { if (x >= 0 && y >= 0 && x < width && y < height) Px[y * width + x] = c; }
		public Color GetPixel(int x, int y) => x >= 0 && y >= 0 && x < width && y < height ? Px[y * width + x] : Color.clear;
		public Color GetPixelBilinear(float u, float v) => GetPixel((int)(u * (width - 1)), (int)(v * (height - 1)));
		public void SetPixels(Color[] c) { if (c != null && c.Length == Px.Length) pixels = (Color[])c.Clone(); }
		public Color[] GetPixels() => (Color[])Px.Clone();
		public Color32[] GetPixels32() { var a = new Color32[Px.Length]; for (int i = 0; i < a.Length; i++) a[i] = Px[i]; return a; }
		public void Apply() { }
		public void Apply(bool updateMipmaps) { }
		public void Apply(bool updateMipmaps, bool makeNoLongerReadable) { }
		public bool Resize(int w, int h) { width = w; height = h; return true; }
		public bool LoadImage(byte[] data) => data != null;
		public byte[] EncodeToPNG() => new byte[0];
		public void ReadPixels(Rect r, int x, int y) { }
		public void Compress(bool highQuality) { }
		public static Texture2D whiteTexture => new Texture2D(4, 4) { name = "white" };
		public static Texture2D blackTexture => new Texture2D(4, 4) { name = "black" };
	}
	public class RenderTexture : Texture
	{
		public RenderTexture(int w, int h, int depth) { width = w; height = h; this.depth = depth; }
		public int depth { get; set; }
		public bool isPowerOfTwo { get; set; }
		public static RenderTexture active { get; set; }
		public bool Create() => true;
		public void Release() { }
		public bool IsCreated() => true;
		public static RenderTexture GetTemporary(int w, int h, int depth = 0) => new RenderTexture(w, h, depth);
		public static void ReleaseTemporary(RenderTexture t) { }
	}
	public class Cubemap : Texture { }
	public class MovieTexture : Texture { public bool isPlaying => false; public void Play() { } public void Stop() { } public void Pause() { } }
	public class Sprite : Object
	{
		public Texture2D texture { get; set; }
		public Rect rect { get; set; }
		public Bounds bounds => new Bounds(Vector3.zero, new Vector3(rect.width, rect.height, 0) / 100f);
		public static Sprite Create(Texture2D t, Rect r, Vector2 pivot) => new Sprite { texture = t, rect = r, name = t != null ? t.name : "" };
		public static Sprite Create(Texture2D t, Rect r, Vector2 pivot, float pixelsPerUnit) => Create(t, r, pivot);
	}

	public class Mesh : Object
	{
		public Vector3[] vertices { get; set; } = new Vector3[0];
		public Vector3[] normals { get; set; } = new Vector3[0];
		public Vector4[] tangents { get; set; } = new Vector4[0];
		public Vector2[] uv { get; set; } = new Vector2[0];
		public Vector2[] uv2 { get; set; } = new Vector2[0];
		public Color[] colors { get; set; } = new Color[0];
		public Color32[] colors32 { get; set; } = new Color32[0];
		public int[] triangles { get; set; } = new int[0];
		public int subMeshCount { get; set; } = 1;
		public int vertexCount => vertices.Length;
		public Bounds bounds { get; set; } = new Bounds(Vector3.zero, Vector3.one);
		public int[] GetTriangles(int sub) => triangles;
		public void SetTriangles(int[] t, int sub) { triangles = t; }
		public int[] GetIndices(int sub) => triangles;
		public void Clear() { vertices = new Vector3[0]; normals = new Vector3[0]; uv = new Vector2[0]; triangles = new int[0]; colors = new Color[0]; }
		public void Clear(bool keepLayout) => Clear();
		public void RecalculateBounds()
		{
			if (vertices.Length == 0) { bounds = new Bounds(); return; }
			var b = new Bounds(vertices[0], Vector3.zero);
			foreach (Vector3 v in vertices) b.Encapsulate(v);
			bounds = b;
		}
		public void RecalculateNormals()
		{
			var n = new Vector3[vertices.Length];
			for (int i = 0; i + 2 < triangles.Length; i += 3)
			{
				int a = triangles[i], b = triangles[i + 1], c = triangles[i + 2];
				Vector3 f = Vector3.Cross(vertices[b] - vertices[a], vertices[c] - vertices[a]);
				n[a] += f; n[b] += f; n[c] += f;
			}
			for (int i = 0; i < n.Length; i++) n[i] = n[i].normalized;
			normals = n;
		}
		public void Optimize() { }
		public void MarkDynamic() { }
	}
	public class MeshFilter : Component
	{
		Mesh m;
		public Mesh sharedMesh { get; set; }
		public Mesh mesh { get { if (m == null) { m = sharedMesh != null ? Object.Instantiate(sharedMesh) : new Mesh(); sharedMesh = m; } return m; } set { m = value; sharedMesh = value; } }
	}

	public enum ShadowCastingMode { Off, On, TwoSided, ShadowsOnly }
	public class Renderer : Component
	{
		Material[] mats;
		public bool enabled { get; set; } = true;
		public bool castShadows { get; set; } = true;
		public bool receiveShadows { get; set; } = true;
		public ShadowCastingMode shadowCastingMode { get; set; } = ShadowCastingMode.On;
		public bool useLightProbes { get; set; }
		public int lightmapIndex { get; set; } = -1;
		public Vector4 lightmapScaleOffset { get; set; }
		public Vector4 lightmapTilingOffset { get; set; }
		public int sortingOrder { get; set; }
		public string sortingLayerName { get; set; } = "Default";
		public bool isVisible => enabled && go.activeInHierarchy;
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
	public class SkinnedMeshRenderer : Renderer { public Mesh sharedMesh { get; set; } public Transform[] bones { get; set; } = new Transform[0]; public bool updateWhenOffscreen { get; set; } }
	public class SpriteRenderer : Renderer { public Sprite sprite { get; set; } public Color color { get; set; } = Color.white; }
	public class LineRenderer : Renderer
	{
		public bool useWorldSpace { get; set; } = true;
		internal Vector3[] points = new Vector3[2];
		public void SetVertexCount(int n) { Array.Resize(ref points, n); }
		public void SetPosition(int i, Vector3 p) { if (i >= 0 && i < points.Length) points[i] = p; }
		public void SetWidth(float a, float b) { }
		public void SetColors(Color a, Color b) { }
	}
	public class TrailRenderer : Renderer { public float time { get; set; } = 5f; public float startWidth { get; set; } = 1f; public float endWidth { get; set; } }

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
		public float characterSize { get; set; } = 1f;
		public float lineSpacing { get; set; } = 1f;
		public float offsetZ { get; set; }
		public TextAnchor anchor { get; set; }
		public TextAlignment alignment { get; set; }
		public FontStyle fontStyle { get; set; }
		public float tabSize { get; set; } = 4f;
		public bool richText { get; set; } = true;
	}

	public enum LightType { Spot, Directional, Point, Area }
	public enum LightShadows { None, Hard, Soft }
	public enum LightRenderMode { Auto, ForcePixel, ForceVertex }
	public class Light : Behaviour
	{
		public LightType type { get; set; } = LightType.Point;
		public Color color { get; set; } = Color.white;
		public float intensity { get; set; } = 1f;
		public float range { get; set; } = 10f;
		public float spotAngle { get; set; } = 30f;
		public LightShadows shadows { get; set; }
		public float shadowStrength { get; set; } = 1f;
		public float shadowBias { get; set; } = 0.05f;
		public LightRenderMode renderMode { get; set; }
		public int cullingMask { get; set; } = -1;
		public Texture cookie { get; set; }
		public Flare flare { get; set; }
	}
	public class Flare : Object { }
	public class LensFlare : Behaviour { public float brightness { get; set; } = 1f; public Color color { get; set; } = Color.white; public Flare flare { get; set; } }
	public class Skybox : Behaviour { public Material material { get; set; } }
	public class Projector : Behaviour { public Material material { get; set; } }

	public enum FogMode { Linear = 1, Exponential, ExponentialSquared }
	public static class RenderSettings
	{
		public static bool fog { get; set; }
		public static Color fogColor { get; set; } = Color.gray;
		public static float fogDensity { get; set; } = 0.01f;
		public static FogMode fogMode { get; set; } = FogMode.ExponentialSquared;
		public static float fogStartDistance { get; set; }
		public static float fogEndDistance { get; set; } = 300f;
		public static Color ambientLight { get; set; } = new Color(0.2f, 0.2f, 0.2f, 1f);
		public static Material skybox { get; set; }
		public static float haloStrength { get; set; } = 0.5f;
		public static float flareStrength { get; set; } = 1f;
	}

	public static class QualitySettings
	{
		public static int GetQualityLevel() => 3;
		public static void SetQualityLevel(int l) { }
		public static void SetQualityLevel(int l, bool applyExpensive) { }
		public static string[] names => new[] { "Fastest", "Fast", "Simple", "Good", "Beautiful", "Fantastic" };
		public static int pixelLightCount { get; set; } = 2;
		public static float shadowDistance { get; set; } = 40f;
		public static int vSyncCount { get; set; }
		public static int antiAliasing { get; set; }
		public static int masterTextureLimit { get; set; }
		public static float lodBias { get; set; } = 1f;
	}

	public class TerrainData : Object
	{
		public Vector3 size { get; set; } = new Vector3(1000, 600, 1000);
		public int heightmapResolution { get; set; } = 513;
		public float GetHeight(int x, int y) => 0f;
		public float GetInterpolatedHeight(float x, float y) => 0f;
	}
	public class Terrain : Behaviour
	{
		public TerrainData terrainData { get; set; } = new TerrainData();
		public float detailObjectDistance { get; set; } = 80f;
		public float treeDistance { get; set; } = 5000f;
		public float basemapDistance { get; set; } = 1000f;
		public float heightmapPixelError { get; set; } = 5f;
		public bool castShadows { get; set; }
		public static Terrain activeTerrain
		{
			get { foreach (GameObject g in World.all) if (!g.destroyed && g.activeInHierarchy) { Terrain t = g.GetComponent<Terrain>(); if (t != null && t.enabled) return t; } return null; }
		}
		public static Terrain[] activeTerrains { get { Terrain t = activeTerrain; return t == null ? new Terrain[0] : new[] { t }; } }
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
		public static void DrawSphere(Vector3 c, float r) { }
		public static void DrawWireSphere(Vector3 c, float r) { }
		public static void DrawCube(Vector3 c, Vector3 s) { }
		public static void DrawWireCube(Vector3 c, Vector3 s) { }
	}

	public static class SystemInfo
	{
		public static string deviceUniqueIdentifier => "0000000000000000";
		public static string deviceModel => "PC";
		public static string deviceName => "PC";
		public static string operatingSystem => Environment.OSVersion.ToString();
		public static int systemMemorySize => 4096;
		public static int graphicsMemorySize => 512;
		public static string graphicsDeviceName => "None";
		public static int graphicsShaderLevel => 30;
		public static int processorCount => Environment.ProcessorCount;
		public static bool supportsImageEffects => true;
		public static bool supportsRenderTextures => true;
		public static bool supportsShadows => true;
		public static bool supportsVibration => false;
		public static bool supportsAccelerometer => false;
		public static bool SupportsRenderTextureFormat(RenderTextureFormat f) => true;
	}
	public enum RenderTextureFormat { ARGB32 = 0, Depth = 1, ARGBHalf = 2, Default = 7 }
}
