using UnityEngine;

/// <summary>
/// Pushes the rigidbody with a fixed upward force and a random non-negative x and z force.
/// </summary>
public class ItemLaunchScript : MonoBehaviour {
	public Rigidbody rigidbody;
	public float x_range = 0.3f;
	public float y_range = 4f;
	public float z_range = 0.3f;

	// Use this for initialization
	void Start()
	{
	}
	
	// Update is called once per frame
	void Update()
	{
	}

	public void RandomLaunchItem()
	{
		float x_force = Random.Range(0f,x_range);
		// The vertical force is not random; y_range is used as is.
		float y_force = y_range;
		float z_force = Random.Range(0f,z_range);
		rigidbody.AddForce(new Vector3(x_force,y_force,z_force));

	}
}
