/*
 * After monitorObj first becomes active, the collider is off while monitorObj is active and on
 * while it is not. Before that first activation the collider is left alone.
 */
using UnityEngine;

public class EnableObjectSelectScript : MonoBehaviour {

	public GameObject monitorObj;
	public Collider collider;

	bool isStart = false;

	// Update is called once per frame
	void Update () {
		if (!isStart && monitorObj.activeSelf)
			isStart = true;

		if (isStart) {
			if (monitorObj.activeSelf) {
				collider.enabled = false;
			} else {
				collider.enabled = true;
			}
		}
		
	}
}
