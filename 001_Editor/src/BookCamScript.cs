/*
 * Keeps the camera aimed at target and zooms it with a two-finger pinch. Spreading the fingers
 * moves it toward the target while it is farther than 0.7, and pinching moves it away while it is
 * nearer than 2. Each step moves it by the current offset times deltaTime, so speed scales with
 * distance, and because lastdistance starts at 0, the first two-finger frame counts as a spread.
 */
using UnityEngine;

public class BookCamScript : MonoBehaviour 
{	
	public GameObject target;
	Vector3 offset;
	
	float lastdistance;

	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
		offset = this.transform.position - target.transform.position;
		this.transform.LookAt(target.transform);
		
		if(Input.touchCount == 2)
		{
			if(Vector2.Distance(Input.GetTouch(0).position, Input.GetTouch(1).position) > lastdistance)
			{
				if(Vector3.Distance(this.transform.position, target.transform.position) > 0.7f)
				{
					this.transform.Translate(-offset * Time.deltaTime, Space.World);
				}
			}
			if(Vector2.Distance(Input.GetTouch(0).position, Input.GetTouch(1).position) < lastdistance)
			{
				if(Vector3.Distance(this.transform.position, target.transform.position) < 2)
				{
					this.transform.Translate(offset * Time.deltaTime, Space.World);
				}
			}
			lastdistance = Vector2.Distance(Input.GetTouch(0).position, Input.GetTouch(1).position);
		}
	}
}
