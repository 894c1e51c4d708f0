using UnityEngine;

public class RotateMouse : MonoBehaviour
{

	public Transform cube;
	public float senseX = 100f;
	public float senseY = 100f;

	// Use this for initialization
	void Start ()
	{
	
	
	}
	
	// Update is called once per frame
	void Update ()
	{

		float mousex = Input.GetAxis ("Mouse X") * senseX;
		float mousey = Input.GetAxis ("Mouse Y") * senseY;

		// Deltas are scaled by sense, then by Deg2Rad: 1 × 100 × 0.0175 ≈ 1.75 degrees.
		transform.Rotate (cube.up, -Mathf.Deg2Rad * mousex);
		transform.Rotate (cube.right, Mathf.Deg2Rad * mousey);
		
		

	}

}
