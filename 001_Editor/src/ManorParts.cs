/*
 * A single click, made while the parent is not animating, disables this collider and plays
 * openanim on the parent. It also shows every shot object and schedules CloseAnim six seconds
 * later.
 */
using UnityEngine;

public class ManorParts : MonoBehaviour {

	public Collider mycol;
	public Collider nextcol;
	public string openanim,closeanim;
	
	public GameObject parent;
	
	public GameObject[] shots;
	
	private bool hit;
	
	
	void Start () {
	
	}

	void Update () {
	
	}
	
	void OnMouseDown()
	{
		if(!hit && !parent.animation.isPlaying)
		{
			hit=true;
			mycol.enabled=false;
			parent.animation.Play(openanim);
			if(audio!=null)
			audio.Play();
			if(openanim=="doorfront")
			{
				AudioInventoryObj.castledoor = true;
			}
			Invoke("CloseAnim",6f);
			foreach(GameObject obj in shots)
			{
				obj.SetActive(true);
			}
		}
	}
	
	void CloseAnim()
	{
		// An empty closeanim leaves the part open and nextcol disabled. Otherwise nextcol is
		// enabled, so that collider can take clicks again.
		if(closeanim!=string.Empty)
		{
			nextcol.enabled=true;
			parent.animation.Play(closeanim);
			if(audio!=null)
			audio.Play();
		}
	}
}
