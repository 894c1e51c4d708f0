/*
 * Builds a field of light-shaft clones as children of this object and keeps their texture tiling
 * in step with their length. On play, Start clears any previous children and clones the
 * LightShaftMesh prefab, either on a ShaftRowX by ShaftRowY by ShaftRowZ grid or at each vertex of
 * mesh. CylinderCast or ConeCast can then move those same clones onto a ring. Each clone gets a
 * LightShaftScaling component filled from the fields here, plus a material carrying intensity and
 * colours. Update, AccurateUV and the ring passes all walk the same two-level tree: group objects
 * holding shafts.
 */
using UnityEngine;
using UnityScript.Lang;
using Boo.Lang;

[System.Serializable]
[ExecuteInEditMode]
public class LightShaftGenerator : MonoBehaviour
{
	[HideInInspector]
	public bool Phase1;

	[HideInInspector]
	public bool Phase2;

	[HideInInspector]
	public bool Phase3;

	/// <summary>
	/// Written into each shaft material's _Intensity property when shafts are built.
	/// </summary>
	[HideInInspector]
	public float ShaftIntensity = 0.07f;

	/// <summary>
	/// Divisor for the vertical texture tiling in AccurateUV; a smaller value gives more repeats
	/// along the same shaft length.
	/// </summary>
	[HideInInspector]
	public float ShaftFalloff = 0.221f;

	[HideInInspector]
	public Color ShaftColor = new Color(System.Convert.ToSingle(1), System.Convert.ToSingle(1), System.Convert.ToSingle(1), System.Convert.ToSingle(1));

	[HideInInspector]
	public Color ShaftWarmth = new Color(System.Convert.ToSingle(1), System.Convert.ToSingle(1), System.Convert.ToSingle(1), System.Convert.ToSingle(1));

	[HideInInspector]
	public bool SampleColor;

	[HideInInspector]
	public bool StaticSample;

	[HideInInspector]
	public float SampleDistance = 3;

	[HideInInspector]
	public bool StaticLightShafts;

	[HideInInspector]
	public bool SourceRange;

	[HideInInspector]
	public Light LightSource;

	[HideInInspector]
	public float MaxCastDistance = 10;

	[HideInInspector]
	public Material LightShaftMaterial;

	[HideInInspector]
	public GameObject LightShaftMesh;

	[HideInInspector]
	public float ShaftWidth = 0.65f;

	[HideInInspector]
	public float ShaftSpace = 1.5f;

	/// <summary>
	/// Grid counts per axis for CastSystem; their product is also the ring size used by
	/// CylinderCast and ConeCast.
	/// </summary>
	[HideInInspector]
	public int ShaftRowX = 20;

	[HideInInspector]
	public int ShaftRowY = 20;

	[HideInInspector]
	public int ShaftRowZ = 1;

	[HideInInspector]
	public bool CastMesh;

	[HideInInspector]
	public bool OutwardCast;

	[HideInInspector]
	public bool BackCast;

	[HideInInspector]
	public bool SideCast;

	[HideInInspector]
	public Mesh mesh;

	[HideInInspector]
	public float MeshScale = 1f;

	[HideInInspector]
	public bool CastCylinder;

	[HideInInspector]
	public bool WallCastXAxis;

	[HideInInspector]
	public bool WallCastYAxis;

	[HideInInspector]
	public bool WallCastZAxis;

	[HideInInspector]
	public bool Vortex;

	[HideInInspector]
	public bool CastCone;

	[HideInInspector]
	public float CylinderRadius = 1f;

	/// <summary>
	/// Defaults to 0, which puts every shaft at the group's own x and y in ConeCast until a radius
	/// is set.
	/// </summary>
	[HideInInspector]
	public float ConeRadius;

	[HideInInspector]
	public float ConeOutRadius = 0.35f;

	[HideInInspector]
	public bool RandomUpAngle;

	[HideInInspector]
	public bool RandomWidthAngle;

	[HideInInspector]
	public float UpAngle;

	[HideInInspector]
	public float UpSpread;

	[HideInInspector]
	public float WidthAngle;

	[HideInInspector]
	public float WidthSpread;

	[HideInInspector]
	public bool Smooth = true;

	[HideInInspector]
	public bool AnimationOn;

	/// <summary>
	/// When set, shafts write to one shared material instead of per-renderer copies, and colour
	/// sampling is forced off during building.
	/// </summary>
	[HideInInspector]
	public bool mobile;

	/// <summary>
	/// Degrees added to each shaft's world Euler angles on every frame while AnimationOn is set.
	/// </summary>
	[HideInInspector]
	public Vector3 DynRot;

	public virtual void Start()
	{
		// In the editor outside play, Start only clears old children; the rebuild happens only
		// while playing.
		if (Application.isEditor)
		{
			DeleteOldShafts();
		}
		if (Application.isPlaying)
		{
			// Clearing first keeps repeated runs from stacking groups, and leaves a single group
			// for the ring passes to walk.
			DeleteOldShafts();
			if (CastCylinder && mesh)
			{
				Debug.LogError("You can't use two cast types at once");
			}
			else
			{
				if (mesh)
				{
					MeshCast();
				}
				else
				{
					CastSystem();
				}
				// The ring passes only reposition shafts that already exist, so they must run
				// after CastSystem or MeshCast has built them.
				if (CastCylinder && !mesh)
				{
					CylinderCast();
				}
				if (CastCone)
				{
					ConeCast();
				}
				if ((CastCone && mesh) || (CastCylinder && !mesh))
				{
					Debug.LogError("please remove mesh from slot if mesh cast is not used");
				}
			}
		}
	}

	public virtual void Update()
	{
		// Runs every frame, in edit mode as well, so tiling follows any change in shaft length.
		AccurateUV();
		if (AnimationOn)
		{
			// DynRot is applied once per frame to the world angles, one axis at a time.
			foreach (Transform group in transform)
			{
				foreach (Transform shaft in group)
				{
					SetEuler(shaft, 0, shaft.eulerAngles.x + DynRot.x);
					SetEuler(shaft, 1, shaft.eulerAngles.y + DynRot.y);
					SetEuler(shaft, 2, shaft.eulerAngles.z + DynRot.z);
				}
			}
		}
	}

	public virtual void CastSystem()
	{
		if (mobile)
		{
			SampleColor = false;
			Debug.Log("You can not use real-time color sampling when SharedMaterial/Mobile mode is active. SampleColor is automatically turned off");
		}
		// The rotation is reset so the grid is laid out along world axes. Restoring it at the end
		// rotates the whole grid, because the group is parented under this transform.
		Quaternion rotation = transform.rotation;
		transform.rotation = Quaternion.EulerAngles(0, 0, 0);
		if (!LightShaftMaterial)
		{
			Debug.LogError("No LightShaftMaterial detected, please set the material to the slot");
		}
		else if (!LightShaftMesh)
		{
			Debug.LogError("No LightShaftMesh detected, please set a mesh in the slot");
		}
		else if (SourceRange && !LightSource)
		{
			Debug.LogError("You enabled Source Range but you have not set a LightSource yet");
		}
		else
		{
			// Validation passed: one new group holds every clone created in this call.
			GameObject shaftGroup = new GameObject("NewShaft");
			shaftGroup.transform.parent = transform;
			shaftGroup.transform.position = transform.position;
			shaftGroup.transform.rotation = transform.rotation;
			int z = 0;
			while (z < ShaftRowZ)
			{
				int y = 0;
				while (y < ShaftRowY)
				{
					int x = 0;
					while (x < ShaftRowX)
					{
						GameObject shaft = (GameObject)Object.Instantiate(LightShaftMesh, transform.position, Quaternion.identity);
						// Offsets step by ShaftSpace from this object's position; with ShaftRowX
						// 20 and ShaftSpace 1.5, x runs from +0 to +28.5.
						SetPosition(shaft.transform, 0, transform.position.x + x * ShaftSpace);
						SetPosition(shaft.transform, 1, transform.position.y + y * ShaftSpace);
						SetPosition(shaft.transform, 2, transform.position.z + z * ShaftSpace);
						SetLocalEuler(shaft.transform, 0, UpAngle);
						SetLocalEuler(shaft.transform, 1, WidthAngle);
						// Outside cylinder mode the fixed angles are replaced by random ones
						// centred on half the angle. For example, WidthAngle 40 with WidthSpread
						// 10 gives a yaw in [10, 30].
						if (!CastCylinder)
						{
							SetLocalEuler(shaft.transform, 1, Random.Range(-WidthSpread + WidthAngle / 2, WidthSpread + WidthAngle / 2));
							SetLocalEuler(shaft.transform, 0, Random.Range(-UpSpread + UpAngle / 2, UpSpread + UpAngle / 2));
						}
						// The random-angle flags and Smooth run after the spread, so they override
						// it on their axis.
						if (RandomWidthAngle)
						{
							SetLocalEuler(shaft.transform, 1, Random.rotation.eulerAngles.y);
						}
						if (RandomUpAngle)
						{
							SetLocalEuler(shaft.transform, 0, Random.rotation.eulerAngles.x);
						}
						if (Smooth)
						{
							SetLocalEuler(shaft.transform, 2, Random.rotation.eulerAngles.z);
						}
						// Only the x scale is set; y and z keep the prefab's values.
						Vector3 scale = shaft.transform.localScale;
						scale.x = ShaftWidth;
						shaft.transform.localScale = scale;
						// Settings are copied onto the component per shaft, so later edits here do
						// not reach shafts already built.
						shaft.AddComponent("LightShaftScaling");
						shaft.GetComponent<LightShaftScaling>().MaxDistance = MaxCastDistance;
						shaft.GetComponent<LightShaftScaling>().LightSource = LightSource;
						shaft.GetComponent<LightShaftScaling>().SourceRange = SourceRange;
						shaft.GetComponent<LightShaftScaling>().SampleColor = SampleColor;
						shaft.GetComponent<LightShaftScaling>().SampleDistance = SampleDistance;
						shaft.GetComponent<LightShaftScaling>().StaticSample = StaticSample;
						shaft.GetComponent<LightShaftScaling>().StaticLightShafts = StaticLightShafts;
						// Setting renderer.material gives each shaft its own material copy. The
						// shared path edits LightShaftMaterial itself, so every shaft shows the
						// same values.
						if (!mobile)
						{
							shaft.transform.renderer.material = LightShaftMaterial;
							shaft.transform.renderer.material.SetFloat("_Intensity", ShaftIntensity);
							shaft.transform.renderer.material.SetColor("_ShaftColor", ShaftColor);
							shaft.transform.renderer.material.SetColor("_ColorWarmt", ShaftWarmth);
						}
						else
						{
							shaft.transform.renderer.sharedMaterial = LightShaftMaterial;
							shaft.transform.renderer.sharedMaterial.SetFloat("_Intensity", ShaftIntensity);
							shaft.transform.renderer.sharedMaterial.SetColor("_ShaftColor", ShaftColor);
							shaft.transform.renderer.sharedMaterial.SetColor("_ColorWarmt", ShaftWarmth);
						}
						// Parenting after placement keeps the world position just set.
						shaft.transform.parent = shaftGroup.transform;
						x++;
					}
					y++;
				}
				z++;
			}
			transform.rotation = rotation;
		}
	}

	public virtual void DeleteOldShafts()
	{
		// Children are destroyed from the last index down, because DestroyImmediate removes each
		// one at once and shifts the indices of any later siblings.
		int childCount = transform.childCount;
		if (childCount >= 1)
		{
			for (int i = childCount - 1; i >= 0; i--)
			{
				Transform obj = transform.GetChild(i);
				Object.DestroyImmediate(obj.gameObject, false);
			}
		}
	}

	public virtual void CylinderCast()
	{
		Quaternion rotation = transform.rotation;
		transform.rotation = Quaternion.EulerAngles(0, 0, 0);
		int count = 0;
		// Shafts are spaced by their index over this total. With 400 shafts, shaft 100 gets angle
		// π/2 and sits at (0, CylinderRadius) from its group.
		int total = ShaftRowX * ShaftRowY * ShaftRowZ;
		foreach (Transform group in transform)
		{
			foreach (Transform shaft in group)
			{
				count++;
				float angle = count * Mathf.PI * 2 / total;
				// Rotation is identity here, so its y and z terms are 0 and the offset is a pure
				// cos/sin circle in the x-y plane.
				Vector3 vector = new Vector3(transform.rotation.y + Mathf.Cos(angle), transform.rotation.z + Mathf.Sin(angle), 0) * CylinderRadius;
				SetPosition(shaft, 0, vector.x + group.position.x);
				SetPosition(shaft, 1, vector.y + group.position.y);
				SetPosition(shaft, 2, vector.z + group.position.z);
				if (Vortex)
				{
					// Quaternion.EulerAngles reads the offset as radians, so each shaft's tilt
					// follows its place on the ring.
					shaft.localRotation = Quaternion.EulerAngles(vector);
				}
			}
		}
		transform.rotation = rotation;
	}

	public virtual void ConeCast()
	{
		Quaternion rotation = transform.rotation;
		transform.rotation = Quaternion.EulerAngles(0, 0, 0);
		int count = 0;
		// Placement matches CylinderCast with ConeRadius, but z stays at the group's depth.
		int total = ShaftRowX * ShaftRowY * ShaftRowZ;
		foreach (Transform group in transform)
		{
			foreach (Transform shaft in group)
			{
				count++;
				float angle = count * Mathf.PI * 2 / total;
				Vector3 vector = new Vector3(transform.rotation.y + Mathf.Cos(angle), transform.rotation.z + Mathf.Sin(angle), 0) * ConeRadius;
				SetPosition(shaft, 0, vector.x + group.position.x);
				SetPosition(shaft, 1, vector.y + group.position.y);
				SetPosition(shaft, 2, group.position.z);
				// Each axis gets a random tilt in radians within ±ConeOutRadius/2; the default
				// 0.35 gives ±0.175.
				shaft.localRotation = Quaternion.EulerAngles(Random.Range(-ConeOutRadius / 2, ConeOutRadius / 2), Random.Range(-ConeOutRadius / 2, ConeOutRadius / 2), Random.Range(-ConeOutRadius / 2, ConeOutRadius / 2));
			}
		}
		transform.rotation = rotation;
	}

	public virtual void MeshCast()
	{
		if (mobile)
		{
			SampleColor = false;
			Debug.Log("You can not use real-time color sampling when SharedMaterial/Mobile mode is active. SampleColor is automatically turned off");
		}
		if (!LightShaftMaterial)
		{
			Debug.LogError("No LightShaftMaterial detected, please set the material to the slot");
		}
		else if (!LightShaftMesh)
		{
			Debug.LogError("No LightShaftMesh detected, please set a mesh in the slot");
		}
		else if (SourceRange && !LightSource)
		{
			Debug.LogError("You enabled Source Range but you have not set a LightSource yet");
		}
		else
		{
			GameObject shaftGroup = new GameObject("NewShaft");
			shaftGroup.transform.parent = transform;
			shaftGroup.transform.position = transform.position;
			// Vertices are read in the mesh's own space, scaled by MeshScale and added to the
			// group position.
			Vector3[] vertices = mesh.vertices;
			for (int i = 0; i < mesh.vertexCount; i++)
			{
				Vector3 position = shaftGroup.transform.position;
				// The doubled negation reduces to position plus vertex times MeshScale. For
				// example, group at (2,0,0), vertex (1,0,0) and MeshScale 2 give (4,0,0).
				GameObject shaft = (GameObject)Object.Instantiate(LightShaftMesh, -new Vector3(-position.x - vertices[i].x * MeshScale, -position.y - vertices[i].y * MeshScale, -position.z - vertices[i].z * MeshScale), Quaternion.identity);
				// Each shaft is named by the index of the vertex it came from.
				shaft.name = i.ToString();
				shaft.transform.rotation = shaftGroup.transform.rotation;
				if (OutwardCast)
				{
					SetLocalEuler(shaft.transform, 0, Random.rotation.eulerAngles.x);
					SetLocalEuler(shaft.transform, 1, Random.rotation.eulerAngles.y);
				}
				if (BackCast)
				{
					SetRotation(shaft.transform, 0, shaftGroup.transform.rotation.x);
					SetRotation(shaft.transform, 1, shaftGroup.transform.rotation.y);
				}
				if (SideCast)
				{
					shaft.transform.LookAt(-shaftGroup.transform.position - vertices[i]);
				}
				if (!OutwardCast && !BackCast && !SideCast)
				{
					Debug.LogError("Please Select a sub type, BackCast selected as scene filler");
				}
				if (RandomWidthAngle && !OutwardCast)
				{
					SetLocalEuler(shaft.transform, 1, Random.rotation.eulerAngles.y);
				}
				if (RandomUpAngle && !OutwardCast)
				{
					SetLocalEuler(shaft.transform, 0, Random.rotation.eulerAngles.x);
				}
				// With RandomUpAngle and OutwardCast both off, this block sets yaw as well as
				// pitch, replacing any RandomWidthAngle result from above.
				if (!RandomUpAngle && !OutwardCast)
				{
					SetLocalEuler(shaft.transform, 0, UpAngle);
					SetLocalEuler(shaft.transform, 1, WidthAngle);
					SetLocalEuler(shaft.transform, 1, Random.Range(-WidthSpread + WidthAngle / 2, WidthSpread + WidthAngle / 2));
					SetLocalEuler(shaft.transform, 0, Random.Range(-UpSpread + UpAngle / 2, UpSpread + UpAngle / 2));
				}
				if (Smooth)
				{
					SetLocalEuler(shaft.transform, 2, Random.rotation.eulerAngles.z);
				}
				Vector3 scale = shaft.transform.localScale;
				scale.x = ShaftWidth;
				shaft.transform.localScale = scale;
				shaft.AddComponent("LightShaftScaling");
				shaft.GetComponent<LightShaftScaling>().MaxDistance = MaxCastDistance;
				shaft.GetComponent<LightShaftScaling>().LightSource = LightSource;
				shaft.GetComponent<LightShaftScaling>().SourceRange = SourceRange;
				shaft.GetComponent<LightShaftScaling>().SampleColor = SampleColor;
				shaft.GetComponent<LightShaftScaling>().SampleDistance = SampleDistance;
				shaft.GetComponent<LightShaftScaling>().StaticSample = StaticSample;
				shaft.GetComponent<LightShaftScaling>().StaticLightShafts = StaticLightShafts;
				if (!mobile)
				{
					shaft.transform.renderer.material = LightShaftMaterial;
					shaft.transform.renderer.material.SetFloat("_Intensity", ShaftIntensity);
					shaft.transform.renderer.material.SetColor("_ShaftColor", ShaftColor);
					shaft.transform.renderer.material.SetColor("_ColorWarmt", ShaftWarmth);
				}
				else
				{
					shaft.transform.renderer.sharedMaterial = LightShaftMaterial;
					shaft.transform.renderer.sharedMaterial.SetFloat("_Intensity", ShaftIntensity);
					shaft.transform.renderer.sharedMaterial.SetColor("_ShaftColor", ShaftColor);
					shaft.transform.renderer.sharedMaterial.SetColor("_ColorWarmt", ShaftWarmth);
				}
				shaft.transform.parent = shaftGroup.transform;
			}
			// The group is built unrotated and turned to match this object only at the end, which
			// rotates every vertex position about the group.
			shaftGroup.transform.rotation = transform.rotation;
		}
	}

	public virtual void AccurateUV()
	{
		foreach (Transform group in transform)
		{
			foreach (Transform shaft in group)
			{
				if (!mobile)
				{
					// Vertical tiling is z scale divided by ShaftFalloff; z scale 2.21 with the
					// default 0.221 gives 10 repeats.
					shaft.renderer.material.SetTextureScale("_MainTex", new Vector2(1, shaft.localScale.z / ShaftFalloff));
				}
				else
				{
					// On the shared material each call overwrites the previous one, so the last
					// shaft visited sets the tiling for all of them.
					shaft.renderer.sharedMaterial.SetTextureScale("_MainTex", new Vector2(1, shaft.localScale.z / ShaftFalloff));
				}
			}
		}
	}

	public virtual void OnDrawGizmos()
	{
		// Draws the named icon at this object's position, scaled with distance from the scene
		// camera.
		Gizmos.DrawIcon(transform.position, "LightShaftGizmo.tif", true);
	}

	public virtual void Main()
	{
	}

	/// <summary>
	/// Transform.position returns a copy, so one axis is changed on the copy and written back; axis
	/// 0, 1 and 2 select x, y and z.
	/// </summary>
	private static void SetPosition(Transform target, int axis, float value)
	{
		Vector3 position = target.position;
		position[axis] = value;
		target.position = position;
	}

	private static void SetEuler(Transform target, int axis, float value)
	{
		Vector3 angles = target.eulerAngles;
		angles[axis] = value;
		target.eulerAngles = angles;
	}

	/// <summary>
	/// The local rotation is turned into Euler angles, one axis is replaced, and the result is
	/// written back as a quaternion.
	/// </summary>
	private static void SetLocalEuler(Transform target, int axis, float value)
	{
		Quaternion rotation = target.localRotation;
		Vector3 angles = rotation.eulerAngles;
		angles[axis] = value;
		rotation.eulerAngles = angles;
		target.localRotation = rotation;
	}

	/// <summary>
	/// Writes one quaternion component (0 to 3 select x, y, z, w) and assigns the result as the
	/// world rotation.
	/// </summary>
	private static void SetRotation(Transform target, int axis, float value)
	{
		Quaternion rotation = target.rotation;
		rotation[axis] = value;
		target.rotation = rotation;
	}
}
