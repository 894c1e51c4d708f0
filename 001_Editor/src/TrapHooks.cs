using UnityEngine;

public class TrapHooks : MonoBehaviour {

	public Transform target;
	public bool hooked;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Once hooked, eases toward target's local rotation at 5 * deltaTime per frame.
		if (hooked) {
			transform.localRotation = Quaternion.Lerp(transform.localRotation, target.localRotation, 5f * Time.deltaTime);
		}
	}
}
