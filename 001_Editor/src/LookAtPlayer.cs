/*
 * Each frame, turns its back toward target. Once within 0.02 of target, the object disables
 * itself.
 */
using UnityEngine;

public class LookAtPlayer : MonoBehaviour {

	public Transform target;
	
	void Start () {
	
	}

	void Update () {
		transform.LookAt(target.transform);
		transform.Rotate(0,180,0);
	}
	
	void FixedUpdate()
	{
		if(Vector3.Distance(transform.position, target.position) < 0.02f)
		{
			gameObject.SetActive(false);
		}
	}
}
