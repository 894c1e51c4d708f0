/*
 * Gives the object a random orientation once on Awake, with each Euler angle drawn between the
 * matching min and max components.
 */
using UnityEngine;

public class CFX_Demo_RandomDir : MonoBehaviour {

	public Vector3 min = new Vector3(0, 0, 0);						// Min random rotation
	public Vector3 max = new Vector3(0, 360, 0);					// Max random rotation

	void Awake () {
		transform.eulerAngles = new Vector3(Random.Range(min.x, max.x), Random.Range(min.y, max.y), Random.Range(min.z, max.z));	
	}
	
}
