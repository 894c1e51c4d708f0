/*
 * When explode is set, each part with a rigidbody is launched by a random force, the sound object
 * is turned on and the flag is cleared, so one setting gives one burst.
 */
using UnityEngine;

public class ExplosionObjectController : MonoBehaviour {

	public GameObject[] partObjects;
	public bool explode = false;
	public GameObject barrelSound;

	public float xForceMin = 10;
	public float xForceMax = 30;
	public float yForceMin = 150;
	public float yForceMax = 250;
	public float zForceMin = 10;
	public float zForceMax = 30;
	public float ForceRadiuse = 30;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () 
	{
		if( explode )
		{
			Vector3 force = new Vector3();
			Vector3 forcePosition = new Vector3();

			for( int i = 0; i < partObjects.Length; ++i )
			{
				if( partObjects[i] && partObjects[i].rigidbody != null )
				{
					force.Set(Random.Range(xForceMin, xForceMax), Random.Range(yForceMin, yForceMax), Random.Range(zForceMin, zForceMax));
					// The force point is a world position with each axis drawn from 0 to
					// ForceRadiuse, not an offset from the part.
					forcePosition.Set(Random.Range(0, ForceRadiuse), Random.Range(0, ForceRadiuse), Random.Range(0, ForceRadiuse));

					// Kinematic bodies ignore forces, so this must come before AddForceAtPosition.
					partObjects[i].rigidbody.isKinematic = false; 
					partObjects[i].rigidbody.AddForceAtPosition(force, forcePosition);
					if( Debug.isDebugBuild){
						Debug.Log("Add force - " + force);
					}
				}
			}
			barrelSound.SetActive(true);
			explode = false;
		}
	}

	public void OnMouseDown()
	{
	}
}
