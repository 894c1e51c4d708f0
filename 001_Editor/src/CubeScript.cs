/*
 * Lets the player pick up this cube by clicking it while the first-person camera is active; the
 * cube then eases toward movetransform until it is clicked again, when it drops with a small
 * upward push.
 */
using UnityEngine;

public class CubeScript : MonoBehaviour {

	public GameObject fpcam;
	public Transform movetransform;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		// The kinematic flag doubles as the held state; Lerp at deltaTime*5 moves part of the
		// remaining gap each frame instead of snapping.
		if (rigidbody.isKinematic == true) {
			transform.position = Vector3.Lerp(transform.position, movetransform.position, Time.deltaTime * 5f);
			transform.rotation = Quaternion.Lerp(transform.rotation, movetransform.rotation, Time.deltaTime * 5f);
		}
	}

	void OnMouseDown () {
		if (fpcam.activeSelf) {
			// FirstPersonView.liftcube is shared, so while one cube is held, clicking a different
			// (non-kinematic) cube does nothing.
			if (!FirstPersonView.liftcube) {
				rigidbody.isKinematic = true;
				FirstPersonView.liftcube = true;
			} else if (rigidbody.isKinematic == true) {
				rigidbody.isKinematic = false;
				rigidbody.AddForce (0, 10, 0);
				FirstPersonView.liftcube = false;
		
			}
		}
	}
}
