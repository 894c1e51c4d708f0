/*
 * Toggles the parent open or closed like the puzzle box but needs a double click; Update then
 * plays the animation and enables Key5collider only while open.
 */
using UnityEngine;

public class IQPuzzleExteriorOpenClose : MonoBehaviour {

	float hittime;
	int tapcount;
	bool anim;
	bool playanim;
	public GameObject parent;
	public Collider Key5collider;
	
	void Start () {
		
	}

	void Update () {
		if(playanim)
		{
			playanim = false;
			if(!parent.animation.isPlaying)
			{
				if(anim)
				{
					parent.animation.Play("Open");
					Key5collider.enabled = true;
					AudioInventoryObj.iqboxopen = true;
					if(Debug.isDebugBuild)
						Debug.Log("IQPuz Box Opened ");

					if (GetComponent<PuzzleElementController>() != null)
						GetComponent<PuzzleElementController>().SolvePuzzle();
				}
				else
				{
					parent.animation.Play("Close");
					Key5collider.enabled = false;
					AudioInventoryObj.iqboxopen = true;
				}
			}
		}
	}
	
	void OnMouseDown(){
		if(!parent.animation.isPlaying)
		{
			// A lone click only stamps hittime: clicks at 3.00 s and 3.20 s toggle the state,
			// while clicks at 3.00 s and 3.40 s just restart the window.
			if(Time.time - hittime < 0.25f)
			{
				tapcount = 2;
				anim = !anim;
				playanim = true;
	        }
	        else
	        {
	            tapcount = 1;
	            hittime = Time.time;
	        }
		}
	}
}
