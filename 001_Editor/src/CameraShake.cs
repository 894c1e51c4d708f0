using UnityEngine;

/// <summary>
/// The lava path camera's shake: GunCameraShake's Shake and fields, without the gun's recoil.
/// </summary>
public class CameraShake : GunCameraShake {

	void Update()
	{
		if (shake_intensity > 0)
			shake_intensity -= shake_decay;
	}
}
