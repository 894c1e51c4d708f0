/*
 * While the wood puzzle camera is active, the parent rises to ylim. While it is inactive, the
 * parent eases back to its start position and this object turns back to its starting angles. A
 * click requests the wood puzzle camera through the static wpcam flag and disables this collider,
 * unless the inventory is open.
 */
using UnityEngine;

public class WoodPuzzleScript : MonoBehaviour {
	public GameObject woodpuzzlecamera, parent, key, inventory;
	public Collider col;
	public float ylim;
	Vector3 pos;
	Vector3 angles;
	
	// Use this for initialization
	void Start () {
		pos = parent.transform.position;
		angles = transform.eulerAngles;
	}
	
	// Update is called once per frame
	void Update () {
		
		if (woodpuzzlecamera.activeSelf)
		{
			// The factor of 0.03 per frame is not scaled by time, so the rise depends on frame
			// rate.
			parent.transform.position = Vector3.Lerp(parent.transform.position, new Vector3(parent.transform.position.x,ylim,parent.transform.position.z), 0.03f);
		}
		else
		{
			parent.transform.position = Vector3.Lerp(parent.transform.position, pos, Time.deltaTime);
			transform.rotation = Quaternion.Lerp(transform.rotation, Quaternion.Euler(angles), Time.deltaTime);
		}
		
	}
	
	/// <summary>
	/// A single-finger drag turns the object about Y by the touch's horizontal pixel delta; two or
	/// more touches are ignored.
	/// </summary>
	void TakeInputs()
	{
		if (Input.touchCount == 1)
        {
            if (Input.GetTouch(0).phase == TouchPhase.Moved)
                transform.Rotate(0, Input.GetTouch(0).deltaPosition.x, 0);
        }
	}

	void OnMouseDown ()
	{
		if (!inventory.activeSelf)
		{
			col.enabled = false;
			FirstPersonView.wpcam = true;
		}

	}
}
