using UnityEngine;

public class ZoomInOut : MonoBehaviour
{
	public GameObject target;
	Vector3 offset;

	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
		// Refreshed every frame as this object's position relative to target.
		offset = transform.position - target.transform.position;
	}
}
