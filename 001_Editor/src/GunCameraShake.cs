/*
 * Shakes this camera while the linked selectGun reports shoot. Each such frame, Shake re-captures
 * the current rotation as the base, and Update adds a random offset of up to 0.2 × intensity to
 * every quaternion component, lowering intensity by shake_decay each frame.
 */
using UnityEngine;

public class GunCameraShake : MonoBehaviour {
	private Vector3 originPosition;
	private Quaternion originRotation;
	public float shake_decay;
	public float shake_intensity;
	public selectGun recoil;
	// Update is called once per frame
	void Update () {
		if (shake_intensity > 0){
			transform.rotation = new Quaternion(originRotation.x
			                                    + Random.Range(-shake_intensity,shake_intensity)*.2f,
			                                    originRotation.y + Random.Range(-shake_intensity,shake_intensity)*.2f,
			                                    originRotation.z + Random.Range(-shake_intensity,shake_intensity)*.2f,
			                                    originRotation.w + Random.Range(-shake_intensity,shake_intensity)*.2f);
			shake_intensity -= shake_decay;
		}
		if (recoil.shoot == true) {
			Shake ();
			
		}
	}
	
	public void Shake(){
		originPosition = transform.position;
		originRotation = transform.rotation;
		originRotation.x = 0; 
		// A starting intensity of 0.01 with a decay of 0.001 keeps the shake going for ten frames
		// after the last shooting frame.
		shake_intensity = .1f*0.1f;
		shake_decay = 0.001f;
	}
}
