/*
 * Hides three break objects at start and uses a hittime of -1 to mean not yet hit. Once hittime
 * holds a time, Update shows break1 and plays the break sound 0.25 seconds later. It clears the
 * break2 and break3 flags at 0.5 and 0.75 seconds. Each flag makes its step run only once.
 */
using UnityEngine;

public class WoodFall : MonoBehaviour {

	public GameObject break1;
	public GameObject break2;
	public GameObject break3;
	public float hittime;
	
	public AudioClip woodbreak;
	
	public bool break1play;
	public bool break2play;
	public bool break3play;
	
	// Use this for initialization
	void Start () {
		
		hittime = -1;
		
		break1.SetActive (false);
		break2.SetActive (false);
		break3.SetActive (false);
		
		break1play = true;
		break2play = true;
		break3play = true;
		
		
	}
	
	// Update is called once per frame
	void Update () {
	
		if (hittime != -1) {
			if (Time.time - hittime > 0.25 && break1play) {
				break1.SetActive (true);
				break1.audio.PlayOneShot (woodbreak);
				break1play = false;
			}
			
			if (Time.time - hittime > 0.5 && break2play) {
				break2play = false;
			}
			
			if (Time.time - hittime > 0.75 && break3play) {
				break3play = false;
			}
			
		}
	
	}
}
