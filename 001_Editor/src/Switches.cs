/*
 * A one-time switch: a click made while the parent is not animating marks it hit, plays animname
 * on the parent and enables keycol. The open4 switch also solves its puzzle element 2.5 seconds
 * later.
 */
using UnityEngine;

public class Switches : MonoBehaviour {

	public bool hit;
	public GameObject parent;
	public string animname;
	public Collider keycol;
	
	void Start () {
	}

	void Update () {
	}
	
	void OnMouseDown()
	{
		if(!hit && !parent.animation.isPlaying)
		{
			hit=true;
			parent.animation.Play(animname);
			keycol.enabled=true;
			AudioInventoryObj.bwslide=true;
			if(animname == "open4")
			{
				Invoke("PlayOpen",2.5f);
			}
		}
	}
	void PlayOpen()
	{
		AudioInventoryObj.bwopen=true;
		if(GetComponent<PuzzleElementController>()!=null)
		{
			GetComponent<PuzzleElementController>().SolvePuzzle();
		}
	}
}
