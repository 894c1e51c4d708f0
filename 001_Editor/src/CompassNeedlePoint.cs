/*
 * Swings a compass needle's yaw toward the north object and plays a tick each time its local yaw
 * moves more than 3 degrees from the last tick.
 */
using UnityEngine;

public class CompassNeedlePoint : MonoBehaviour {
	
	public GameObject north;
	
	Quaternion newrot;
	
	float rot;
	
	public AudioSource asrc;
	
	// Use this for initialization
	void Start () {
		rot = transform.localEulerAngles.y;
	}		
	
	// Update is called once per frame
	void Update () {
		
		newrot = Quaternion.LookRotation(north.transform.position - transform.position , Vector3.forward);		
		
		newrot.x = 0;
		newrot.z = 0;
		
		transform.rotation = Quaternion.Slerp(transform.rotation , newrot , Time.deltaTime);
	
		newrot = transform.localRotation;
		
		newrot.x = 0;
		newrot.z = 0;
		
		transform.localRotation = newrot;
		
		if(!asrc.isPlaying)
		{
			// Compares raw 0–360 Euler values, so a move from 359 to 1 reads as 358 and also
			// ticks.
			if(Mathf.Abs(rot-transform.localEulerAngles.y) > 3)
			{
				asrc.Play();
				rot = transform.localEulerAngles.y;
			}
		}
		
	}
	
}
