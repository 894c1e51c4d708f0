using UnityEngine;

public class scare1Trigger : MonoBehaviour 
{
	
	/// <summary>
	/// Static, so the lever can read whether the player is in range.
	/// </summary>
	public static bool canpull;
	
	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}

	public void OnTriggerEnter(Collider col)
	{
		if(col.name == "FP")
		{
			canpull = true;
		}
	}

	public void OnTriggerExit(Collider col)
	{
		if(col.name == "FP")
		{
			canpull = false;
		}
	}
	

}
