/*
 * Copies the float argument of the animation events EventStart and EventEnd into a static value
 * other scripts can poll; loading scene 0 resets it.
 */
using UnityEngine;

public class anitrap5AnimationEventHandlerScript : MonoBehaviour {
	
	public static float aniTrap5EventsCheck = 0;

	void OnLevelWasLoaded(int level){
		if(level == 0){
			aniTrap5EventsCheck = 0;
		}
	}

	void EventStart(float a){
		
		aniTrap5EventsCheck = a;
	}

	void EventEnd(float b){

		aniTrap5EventsCheck = b;

	}
	
}
