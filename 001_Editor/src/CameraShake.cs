using UnityEngine;

/// <summary>
/// The lava path camera's shake: GunCameraShake's Shake and fields, without the gun's recoil. While
/// the intensity lasts the camera jitters about the rotation it had before, then settles back on it.
/// </summary>
public class CameraShake : GunCameraShake {

	private Quaternion rest;

	void Start()
	{
		rest = transform.rotation;
	}

	void Update()
	{
		// About the size of GunCameraShake's jitter: 0.2 degrees at its intensity of 0.01.
		if (shake_intensity > 0)
		{
			shake_intensity -= shake_decay;
			transform.rotation = rest * Quaternion.Euler(Random.onUnitSphere * Mathf.Max(0f, shake_intensity) * 20f);
		}
		else
			rest = transform.rotation;
	}
}
