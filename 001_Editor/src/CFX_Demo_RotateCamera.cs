using UnityEngine;

public class CFX_Demo_RotateCamera : MonoBehaviour {

	/// <summary>
	/// Static, so one toggle pauses every rotating camera.
	/// </summary>
	public static bool rotating = true;

	public Transform rotationCenter;											// Rotates camera around this point
	public float speed = 30f;													// Rotation speed

	void Update () {
		if (rotating)
		transform.RotateAround (rotationCenter.position, Vector3.up, speed * Time.deltaTime);
	}

}
