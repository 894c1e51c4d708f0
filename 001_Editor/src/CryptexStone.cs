/*
 * A stone that, once clicked while stream is active, sinks along -z at 0.25 units per second until
 * it reaches localzlim; three seconds after the first hit the particles drop to y = -0.55. At the
 * bottom it plays its animation once and shows smallwood. Holding the mouse while the eye view is
 * on then ends that view, starts the cryptex door and solves any attached puzzle element.
 */
using UnityEngine;

public class CryptexStone : MonoBehaviour {

	public float localzlim;
	
	bool clicked;
	bool playedonce;
	
	public GameObject particles;
	public GameObject stream;
	
	Vector3 temp;
	
	float hittime;
	
	public AudioClip sound;
	
	public GameObject inventory;
	public GameObject inventorypopup;
	
	public GameObject smallwood;
	
	bool mousedown;
	
	// Use this for initialization
	void Start () {
		
		
	}
	
	// Update is called once per frame
	void Update () {
		
		if(clicked)
		{
			if(transform.localPosition.z > localzlim)
			{
				transform.Translate(0 , 0 , -0.25f * Time.deltaTime);
			
				if(Time.time - hittime > 3)
				{
					temp = particles.transform.localPosition;
					
					temp.y = -0.55f;
					
					particles.transform.localPosition = temp;
				}
			}
			else
			{
				
				
				if(!playedonce)
				{
					animation.Play("Take 001");
					
					smallwood.SetActive(true);
					
					playedonce = true;
				}
				
				if(FirstPersonView.eyecam && mousedown)
				{
					
					if(FirstPersonView.eyecam)
					{
						
						FirstPersonView.eyecam = false;
					}
					
					if(!CryptexDoor.doorslide)
					{
						CryptexDoor.doorslide = true;
					}
					
					if(GetComponent<PuzzleElementController>()!=null)
					{
						GetComponent<PuzzleElementController>().SolvePuzzle();
					}
					
				}
				
				
			}
			
		}
		
	}
	
	void OnMouseDown()
	{
		if(stream.activeSelf && !inventory.activeSelf && !inventorypopup.activeSelf)
		{
		
			
			mousedown = true;
		
			if(!clicked)
			{
				
				clicked = true;
				hittime = Time.time;
				audio.PlayOneShot(sound);
			}
			
			// Any click while no animation plays turns on the eye view, even during the sink, but
			// the door is triggered only after the stone reaches localzlim.
			if(!animation.isPlaying && !FirstPersonView.eyecam)
			{
				FirstPersonView.eyecam = true;
			}
		}
	
	}
	
	void OnMouseUp()
	{
		mousedown = false;
	}
	
}
