using UnityEngine;

/// <summary>
/// Sets the turtle's IsUnderWater flag from contact with triggers tagged SmartWater.
/// </summary>
public class Turtle_DetectUnderWater : MonoBehaviour {

	public TurtleScript turtleScript;

	// Use this for initialization
	void Start () {}

	// Update is called once per frame
	void Update () {}


	/// <summary>
	/// Set again every physics step while inside the water; only OnTriggerExit clears it.
	/// </summary>
	void OnTriggerStay(Collider trigger_collider)
	{
		if (trigger_collider.gameObject.tag == "SmartWater")
		{
			turtleScript.IsUnderWater = true;
		}
	}

	void OnTriggerExit(Collider trigger_collider)
	{
		if (trigger_collider.gameObject.tag == "SmartWater")
		{
			turtleScript.IsUnderWater = false;
		}
	}
}
