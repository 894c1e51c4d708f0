/*
 * When an object named FP enters the trigger, health drops by 0.05 and hurt audio is flagged. In
 * the Tunnel or exterior level, that level's first-person script also shows its hurt overlay at
 * opacity 0.75.
 */
using UnityEngine;

public class CaltropsBehaviour : MonoBehaviour 
{
	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
	
	void OnTriggerEnter(Collider col)
	{
		if(col.name == "FP")
		{
			DestroyScript.playerhealth -= 0.05f;
			
			if(Application.loadedLevelName == "Tunnel")
			{
				FirstPersonView.playerhurt = true;
				FirstPersonView.opacity = 0.75f;	
			}
			else if(Application.loadedLevelName == "exterior")
			{
				FirstPersonExterior.playerhurt = true;
				FirstPersonExterior.opacity = 0.75f;
			}



			AudioInventoryObj.playerhurt = true;
		}
	}
}
