/*
 * While a collider tagged SmartWater stays in contact with this trigger, flags the assigned turtle
 * as under water, which makes it hide.
 */
using UnityEngine;

public class TurtleUnderWaterCheck : MonoBehaviour {

	public TurtleScript turtle;
	
	
	void Start () {
	
	}
	
	void Update () {
	
	}
	
	void OnTriggerStay(Collider col)
	{
		if(col.gameObject.tag == "SmartWater")
		{
			if(turtle != null)
				turtle.IsUnderWater = true;
		}
	}
}
