/*
 * Keeps the last attack state passed to WildBoarAttackEvent in a shared static, and sets it back
 * to 2 whenever scene index 0 loads.
 */
using UnityEngine;

public class WildBoarMeshEventHandler : MonoBehaviour {

	public static float wildBoarEventState = 2.0f;
	
	#region Events
	void OnLevelWasLoaded(int level)
	{
		switch(level)
		{
		case 0:
			wildBoarEventState = 2.0f;
			break;
		}
	}
	#endregion
	
	#region Functions
	
	void WildBoarAttackEvent(float attackState)
	{
		wildBoarEventState = attackState;
	}
	
	#endregion
}
