/*
 * Clears box.pulllever once the pull animation ends. The lever then eases back to initial's
 * rotation, and box.healthminus is reset so the next failed pull can hurt again.
 */
using UnityEngine;

public class OEBLeverScript : MonoBehaviour {
	public OddEvenBoxBehaviour box;
	public Transform initial;
	
	void Start () {
	}

	void Update () {
		if(box.pulllever && !animation.isPlaying)
		{
			box.pulllever=false;
		}
		else if(!box.pulllever)
		{
			transform.rotation = Quaternion.Lerp(transform.rotation, initial.rotation, 2.0f * Time.deltaTime);
			if(box.healthminus)
				box.healthminus=false;
		}
	}
	
	void OnMouseDown()
	{
		// Pulling is refused once the box is open.
		if(!box.boxopen)
		{
			AudioInventoryObj.oddevenhandle = true;
			box.pulllever=true;
			animation.Play("C4D Animation Take");
		}
	}
}
