/*
 * Slides a door along +x at 0.25 units per second once the static doorslide flag is set, keeping
 * FirstPersonView.cryptexdoor on and its audio playing while it moves. On reaching doorxlim it
 * clears both flags and stops the sound. One frame later it sends OnMouseDown to the waypoint
 * script, if one is set.
 */
using UnityEngine;
using System.Collections;

public class CryptexDoor : MonoBehaviour {

	public float doorxlim;
	
	public static bool doorslide;
	
	public WayPointScript waypointscript;
	
	// Use this for initialization
	void Start () {
	
		doorslide = false;
		
	}
	
	// Update is called once per frame
	void Update () {
	
		if(doorslide)
		{
			if(transform.localPosition.x < doorxlim)
			{
				if(!FirstPersonView.cryptexdoor)
				{
			
					FirstPersonView.cryptexdoor = true;
				}
			
				transform.Translate(0.25f * Time.deltaTime , 0 , 0);
				
				if(!audio.isPlaying)
					audio.Play();
			
				
			}
			else
			{	
				
				if(FirstPersonView.cryptexdoor)
				{
			
					FirstPersonView.cryptexdoor = false;
				}
				
				if(audio.isPlaying)
					audio.Stop();
				
				
				doorslide = false;
				
				StartCoroutine(CharacterShow());
			}
		}
	}
	
	IEnumerator CharacterShow()	
	{
		yield return null;

		
		
		if(waypointscript != null)
		{
			waypointscript.SendMessage("OnMouseDown");
		}
		
		
		
	}
	
}
