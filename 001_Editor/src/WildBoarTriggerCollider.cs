/*
 * When FPlayer enters this trigger, sets the shared boarEntered flag and stops the first
 * NavMeshAgent found on this object or its children by zeroing its speed and acceleration. Loading
 * scene index 0 clears the flag.
 */
using UnityEngine;

public class WildBoarTriggerCollider : MonoBehaviour {
	
	#region Variables
	public static bool boarEntered = false;
	
	public GameObject FPlayer;
	#endregion
	
	#region Event 
	void OnLevelWasLoaded(int level)
	{
		switch(level)
		{
		case 0:
			boarEntered = false;
			break;
		}
	}
	#endregion
	void OnTriggerEnter( Collider other)
	{
		if(other.gameObject == FPlayer.gameObject)
		{
			boarEntered = true;
			gameObject.GetComponentInChildren<NavMeshAgent>().acceleration=0;
			gameObject.GetComponentInChildren<NavMeshAgent>().speed = 0;
			if(Debug.isDebugBuild)Debug.Log("Boar Collided");
		}
	}
}
