/*
 * Camera shake for the skeleton fall. Shake records the current pose, clears its x rotation and
 * sets a small intensity. Update then jitters each rotation component around that pose and reduces
 * the intensity each frame until it reaches zero. Update calls Shake on every frame while the
 * lever's skeletonFall flag is set.
 */
using UnityEngine;

public class skeletonCameraShake : MonoBehaviour {
	
	private Vector3 originPosition;

	private Quaternion originRotation;

	public float shake_decay;

	public float shake_intensity;

	public scare1Lever pulled;

	void Update ()
	{
		if(shake_intensity > 0)
		{
			// Each component is offset by up to ±0.2 times the intensity, so the first frame at
			// 0.01 moves them by at most 0.002.
			transform.rotation = new Quaternion(
				originRotation.x + Random.Range (-shake_intensity, shake_intensity) * .2f,
				originRotation.y + Random.Range (-shake_intensity, shake_intensity) * .2f,
				originRotation.z + Random.Range (-shake_intensity, shake_intensity) * .2f,
				originRotation.w + Random.Range (-shake_intensity, shake_intensity) * .2f);
			
			// The decay is per frame, not per second: 0.01 minus 0.001 per frame ends after about
			// 10 frames.
			shake_intensity -= shake_decay;
		}

		if(pulled.skeletonFall)
		{
			Shake ();
		}
	}
	
	public void Shake()
	{
		originPosition = transform.position;
		originRotation = transform.rotation;
		// Clearing x in the stored quaternion changes the base rotation that the shake jitters
		// around.
		originRotation.x = 0;

		shake_intensity = .01f;
		shake_decay = 0.001f;
	}
}
