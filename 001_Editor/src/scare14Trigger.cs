using UnityEngine;

public class scare14Trigger : MonoBehaviour 
{
	/// <summary>
	/// Static, so the stone face and poison read whether the player is inside this area.
	/// </summary>
	public static bool canpress;
	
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
			canpress = true;
		}
	}

	public void OnTriggerExit(Collider col)
	{
		if(col.name == "FP")
		{
			canpress = false;
		}
	}
}
