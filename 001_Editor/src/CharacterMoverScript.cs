/*
 * Moves the rigidbody forward at 5 units per second along its local z axis while the shared stop
 * flag is 0. When the flag becomes 1, it stops the rigidbody and disables the child Animator, then
 * sets the flag to 2 so this runs only once.
 */
using UnityEngine;

public class CharacterMoverScript : MonoBehaviour 
{
	Vector3 localTransform;
	
	void Start () 
	{
	}

	void Update () 
	{
		if(ConfrontationCameraScript.animatorStopValueCondition == 0)
		{
			rigidbody.velocity = transform.TransformDirection(new Vector3(0f,0f,5f));
		}
		
		if(ConfrontationCameraScript.animatorStopValueCondition == 1)
		{
			gameObject.GetComponentInChildren<Animator>().enabled = false;
			rigidbody.velocity = Vector3.zero;
			ConfrontationCameraScript.animatorStopValueCondition = 2;
		}
	}
}
