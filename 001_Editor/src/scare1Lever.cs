/*
 * Lever that drops a skeleton. A click while the player is in the scare1 trigger area enables this
 * object's Animator. LeverAnimStart plays the lever's down animation and the cog sound, and
 * PlayScreamSound raises the skeleton audio flags. EndAnim moves the player to final_fp_pos when
 * that marker is set.
 */
using UnityEngine;

public class scare1Lever : MonoBehaviour {

	public bool playDown;

	public bool skeletonFall;

	public GameObject finalSkeletonPos;
	
	public GameObject skeleton;
		
	public Animation lever_anim;

	public GameObject final_fp_pos;

	// Use this for initialization
	void Start () 
	{
	
	}
	
	public void OnMouseDown()
	{
        // playDown is never set within this class, so the only gate here is scare1Trigger.canpull.
        if (!playDown && scare1Trigger.canpull)
        {
            ((Animator)GetComponent<Animator>()).enabled = true;
        }
	}

	public void LeverAnimStart()
	{

		// The Unity object test skips the animation when no Animation component is assigned.
		if (lever_anim) {
			lever_anim.Play ("down");		
		}

		AudioInventoryObj.pullcog = true;
	}

	public void PlayScreamSound()
	{
		AudioInventoryObj.skeleton = true;
		AudioInventoryObj.skeletonscream = true;
	}

	public void EndAnim()
	{
		if(final_fp_pos != null)
		{
			DestroyScript.GetInstance().fp.transform.position = final_fp_pos.transform.position;
			DestroyScript.GetInstance().fp.transform.rotation = final_fp_pos.transform.rotation;
		}
	}

}
