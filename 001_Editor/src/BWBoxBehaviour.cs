/*
 * Enables the key collider once every Switches in sw reports hit and this object's animation has
 * stopped. A click sets the box camera flag.
 */
using UnityEngine;

public class BWBoxBehaviour : MonoBehaviour {

	public GameObject inventory,inventorypopup;
	public Collider col;
	public Collider keycollider;
	public Switches[] sw;
	private bool all;
	
	void Start () {
	}

	void Update () {
		// An empty sw array leaves this true, so the key collider opens as soon as the animation
		// stops.
		all=true;
		foreach(Switches switches in sw)
		{
			if(!switches.hit) 
			{
				all=false;
				break;
			}
		}
		if (all && !animation.isPlaying)
		{
			if(keycollider.enabled==false)
				keycollider.enabled=true;				
		}
		
	}
	
	void OnMouseDown()	
	{
		if(col.enabled && !inventory.activeSelf && !inventorypopup.activeSelf && !Cutscenes.cutscene)
		{
			col.enabled=false;
			FirstPersonView.bwcam=true;
		}
	}
}
