/*
 * Toggles between the "PullUp" and "PushDown" animations on each click, ignoring clicks while an
 * animation plays; lastplayed records which one ran last.
 */
using UnityEngine;

public class CraneScript : MonoBehaviour {

    string lastplayed;
	
    void Start()
    {
        // Starting at "PushDown" makes the first click pull up.
        lastplayed = "PushDown";
    }

	void Update () {
	
	}

    void OnMouseDown()
    {
        if(!animation.isPlaying)
        {
            if (lastplayed == "PushDown")
            {
                animation.Play("PullUp");
                lastplayed = "PullUp";
            }
            else if (lastplayed == "PullUp")
            {
                animation.Play("PushDown");
                lastplayed = "PushDown";
            }        
        }
    }
}
