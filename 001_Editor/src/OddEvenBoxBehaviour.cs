/*
 * Runs a six-slider lock. The first click removes the wood cover and switches to the box camera.
 * Pulling the lever then checks the sliders: the right pattern opens the box, frees the key and
 * solves the puzzle element, and a wrong one costs health.
 */
using UnityEngine;

public class OddEvenBoxBehaviour : MonoBehaviour {
	
	public GameObject slider1,slider2,slider3,slider4,slider5,slider6;
	public Collider boxy;
	public bool boxopen,woodopen;
	public bool pulllever;
	public GameObject key,inventory,inventorypopup;
	public bool healthminus;
	public bool sound;
	
	/// <summary>
	/// The key stays frozen and unclickable until the box opens.
	/// </summary>
	void Start () {
		key.rigidbody.isKinematic=true;
		key.collider.enabled=false;
	}

	void Update () {
		// The opening pattern is up, up, down, up, up, up for sliders 1 to 6.
		if(slider1.GetComponent<SliderBehaviour>().pos == "up" && slider2.GetComponent<SliderBehaviour>().pos == "up" && slider3.GetComponent<SliderBehaviour>().pos == "down" && slider4.GetComponent<SliderBehaviour>().pos == "up" && slider5.GetComponent<SliderBehaviour>().pos == "up" && slider6.GetComponent<SliderBehaviour>().pos == "up" && !boxopen)
		{
			if (pulllever)
			{
				boxopen=true;
				animation.Play("moveBox");
				key.rigidbody.isKinematic=false;
				key.collider.enabled=true;
				if(!sound)
				{
					sound=true;
					AudioInventoryObj.oddevenlid=true;
				}
				if(GetComponent<PuzzleElementController>()!=null)
				{
					GetComponent<PuzzleElementController>().SolvePuzzle();
				}
			}
		}
		else if(pulllever && !boxopen && !healthminus)
		{
			// healthminus limits the penalty to one per pull, and the lever script clears it when
			// the pull ends. Example: health 0.05 drops to -0.05 and is clamped to 0.
			healthminus=true;
			DestroyScript.playerhealth -= 0.1f;
			DestroyScript.playerhealth = Mathf.Clamp(DestroyScript.playerhealth, 0f, 1f);
			FirstPersonView.playerhurt=true;
			FirstPersonView.opacity = 0.75f;
			AudioInventoryObj.playerhurt=true;
		}
	}
	
	void OnMouseDown()
	{
		if(!inventory.activeSelf && !inventorypopup.activeSelf && !Cutscenes.cutscene)
		{
			if(!woodopen)
			{
				woodopen=true;
				animation.Play("RemoveWood");
				AudioInventoryObj.oddevenframe = true;
			}
			if(!FirstPersonView.oddevenboxcam)
			{
				FirstPersonView.oddevenboxcam = true;
				boxy.enabled=false;
			}
		}
	}
}
