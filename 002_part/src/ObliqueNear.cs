/*
 * Before each cull, turns the camera's near clip plane into an oblique plane through the plane
 * transform's position with a world-down normal. Both are taken into camera space and passed to
 * CalculateObliqueMatrix, which rewrites the projection's third row.
 */
using UnityEngine;

[System.Serializable]
public class ObliqueNear : MonoBehaviour {

public Transform plane;

public Matrix4x4 CalculateObliqueMatrix(Matrix4x4 projection, Vector4 clipPlane)
{
Vector4 q = projection.inverse * new Vector4(
Mathf.Sign(clipPlane.x),
Mathf.Sign(clipPlane.y),
1.0f,
1.0f
);
Vector4 c = clipPlane * (2.0F / (Vector4.Dot (clipPlane, q)));
    // third row = clip plane - fourth row
	projection[2] = c.x - projection[3];
	projection[6] = c.y - projection[7];
	projection[10] = c.z - projection[11];
	projection[14] = c.w - projection[15];

return projection;
}

public void OnPreCull ()
{
Matrix4x4 proj = camera.projectionMatrix;
Matrix4x4 world = camera.worldToCameraMatrix;
Vector3 test = world.MultiplyPoint(plane.position);
Vector3 pnormal = world.MultiplyVector(-Vector3.up);
pnormal.Normalize();
Vector4 clipPlane = pnormal;
// This w puts the transformed position on the plane, since dot(pnormal, test) + w equals zero
// there.
clipPlane.w = -Vector3.Dot(pnormal,test);
camera.projectionMatrix = CalculateObliqueMatrix(proj,clipPlane);
}


}
