/*
 * Supplies vertices, colours, UVs, triangles and materials for a book page side. This base version
 * ignores the page and side arguments and reads everything from the shared mesh of the MeshFilter
 * on the same object, which each mesh getter looks up and caches in mesh on first use. The methods
 * are virtual so a subclass can return different data per page or side.
 */
using UnityEngine;

public class MegaBookDynamicMesh : MonoBehaviour
{
	public MeshFilter mf;
	public Mesh mesh;

	public virtual int GetNumMaterials(int page, bool front) { return renderer.sharedMaterials.Length; }
	public virtual Material GetMaterial(int page, bool front, int i) { return renderer.sharedMaterials[i]; }
	
	public virtual void BuildMesh(int page, bool front)
	{
		if (!mesh)
		{
			mf = gameObject.GetComponent<MeshFilter>();
			if (mf)
				mesh = mf.sharedMesh;
		}
	}
	public virtual Vector3[] GetVertices(int page, bool front)
	{
		if (!mesh)
		{
			mf = gameObject.GetComponent<MeshFilter>();
			if (mf)
				mesh = mf.sharedMesh;
		}

		if (mesh)
			return mesh.vertices;

		// With no MeshFilter or no mesh, the getters return empty arrays instead of null.
		return new Vector3[0];
	}

	public virtual Color[] GetColors(int page, bool front) 
	{
		if (!mesh)
		{
			mf = gameObject.GetComponent<MeshFilter>();
			if (mf)
				mesh = mf.sharedMesh;
		}

		if (mesh)
			return mesh.colors;

			return new Color[0];
	}

	public virtual Vector2[] GetUVs(int page, bool front)
	{
		if (!mesh)
		{
			mf = gameObject.GetComponent<MeshFilter>();
			if (mf)
				mesh = mf.sharedMesh;
		}

		if (mesh)
			return mesh.uv;

		return new Vector2[0];
	}

	public virtual int[] GetTris(int page, bool front, int m)
	{
		if (!mesh)
		{
			mf = gameObject.GetComponent<MeshFilter>();
			if (mf)
				mesh = mf.sharedMesh;
		}

		if (mesh)
			return mesh.GetTriangles(m);

		return new int[0];
	}
}
