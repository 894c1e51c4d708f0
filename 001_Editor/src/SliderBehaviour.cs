/*
 * A three-stop slider that steps on each click while the parent box's cover is off and the box is
 * still closed. From mid it moves toward direction; at an end it reverses and returns to mid.
 * Clicks therefore cycle mid, up, mid, down, mid.
 */
using UnityEngine;

public class SliderBehaviour : MonoBehaviour {

	public GameObject parent;
	
	public float localuplim,localmidlim,localdownlim;
	
	private string direction;
	public string pos;
	
	private Vector3 destination;

	void Start () {
		direction="up";
		pos="mid";
		destination = transform.localPosition;
	}

	void Update () {
		// A fixed 0.3 factor closes 30% of the remaining gap each frame, so the slide speed
		// depends on frame rate.
		transform.localPosition = Vector3.Lerp(transform.localPosition, destination, 0.3f);
	}
	
	void OnMouseDown()	
	{
		if(!parent.GetComponent<OddEvenBoxBehaviour>().boxopen && parent.GetComponent<OddEvenBoxBehaviour>().woodopen)
		{
			if(pos == "up")
			{
				if(direction == "up")
				{
					direction = "down";
					destination = transform.localPosition;
					destination.z = localmidlim;
					pos="mid";
				}
			}
			else if(pos == "mid")
			{
				if(direction == "up")
				{
					destination = transform.localPosition;
					destination.z = localuplim;
					pos="up";
				}
				else if(direction == "down")
				{
					destination = transform.localPosition;
					destination.z = localdownlim;
					pos="down";
				}
			}
			else if (pos == "down")
			{
				if(direction == "down")
				{
					direction = "up";
					destination = transform.localPosition;
					destination.z = localmidlim;
					pos="mid";
				}
			}
		AudioInventoryObj.oddeven = true;
		}
	}
}
