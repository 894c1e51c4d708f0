using UnityEngine;

/// <summary>
/// Laser hits count only once the sculpture sequence has completed.
/// </summary>
public class LightCDCollider : MonoBehaviour
{

	public SculptureDSequence seq;
	public bool activate;
	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}

	public void OnTriggerEnter (Collider col)
	{
		if (col.tag == "LaserD" && seq.sequence) {
			print ("LaserCollide");
			activate = true;
		}
	}

}
