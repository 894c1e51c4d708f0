/*
 * Opens or closes the parent box on a click: OnMouseDown flips the target state and raises
 * playanim, and the next Update plays "Open" or "Close", sets both coin colliders to match and,
 * when opening, solves an attached PuzzleElementController.
 */
using UnityEngine;

public class IQPuzBoxOpenClose : MonoBehaviour {

	float hittime;
	int tapcount;
	bool anim;
	bool playanim;
	public GameObject parent;
	public Collider coincollider;
	public Collider coincollider2;
	
	void Start () {
	
	}

	void Update () {
		if(playanim)
		{
			// Cleared first, so one click triggers at most one animation; if the parent is busy
			// the request is dropped.
			playanim = false;
			if(!parent.animation.isPlaying)
			{
				if(anim)
				{
					parent.animation.Play("Open");
					coincollider.enabled = true;
					coincollider2.enabled = true;
					AudioInventoryObj.iqboxopen = true;
					if(Debug.isDebugBuild)
						Debug.Log("IQPuz Box Opened ");

					if (GetComponent<PuzzleElementController>() != null)
						GetComponent<PuzzleElementController>().SolvePuzzle();
				}
				else
				{
					parent.animation.Play("Close");
					coincollider.enabled = false;
					coincollider2.enabled = false;
					AudioInventoryObj.iqboxopen = true;
				}
			}
		}
	}
	
	void OnMouseDown(){
		if(!parent.animation.isPlaying)
		{
			tapcount = 2;
			anim = !anim;
			playanim = true;
		}
	}
}
