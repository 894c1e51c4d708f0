/*
 * A click solves any attached puzzle element, plays the parent's Take 001 animation, shows
 * greensound, swaps the enabled collider from col to axe, and activates sound four seconds later
 * via Invoke.
 */
using UnityEngine;

public class CheesePuzzleBehaviour : MonoBehaviour {
	
	public GameObject parent;
	public Collider col;
	public Collider axe;
	public GameObject sound;
	public GameObject greensound;
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	void OnMouseDown()
	{
		if(GetComponent<PuzzleElementController>()!=null)
		{
			GetComponent<PuzzleElementController>().SolvePuzzle();
		}
		
		parent.animation.Play("Take 001");	
		greensound.SetActive(true);
		col.enabled = false;
		axe.enabled = true;
		Invoke("PlaySound" , 4);
		
	}
	
	 void PlaySound () 
	{
		sound.SetActive(true);
		
	}

}
