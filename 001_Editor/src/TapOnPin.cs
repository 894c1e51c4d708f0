/*
 * Each click on this object lowers DestroyScript.playerhealth by 0.1 and raises the hurt flags of
 * two other scripts.
 */
using UnityEngine;

public class TapOnPin : MonoBehaviour 
{
	void Start () 
	{
	
	}

	void Update () 
	{
	
	}
	public void OnMouseDown() 
	{
		DestroyScript.playerhealth-=0.1f;
		FirstPersonBeach.playerhurt= true;
		FirstPersonBeach.opacity=0.75f;
		AudioInventoryObj.playerhurt= true;
	}
}
