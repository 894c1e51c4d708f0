/*
 * Plays the two footstep clips in turn each time this object has moved more than one unit from its
 * last step position while the controller is enabled. It shows the heartbeat object whenever
 * player health is 0.35 or lower.
 */
using UnityEngine;

public class TunnelFootSteps : MonoBehaviour {

	public CharacterController cp;
	public AudioClip step1;
	public AudioClip step2;
	public GameObject HeartBeat;
	public Vector3 pos;
	
	int i;
	
	// Use this for initialization
	void Start () {
		
		pos = transform.position;
		i = 1;
	}
	
	// Update is called once per frame
	void Update () {
	
		if (cp.enabled)
		if (Vector3.Distance (transform.position , pos) > 1) {
			// pos is reset here so the next step is measured from this point, giving about one
			// step per unit travelled.
			pos = transform.position;
			PlayAudio();
		}
		
		if (DestroyScript.playerhealth <= 0.35f) {
			HeartBeat.SetActive (true);
		}
		
		else {
			HeartBeat.SetActive(false);
		}
	}
	
	void PlayAudio () {
	
		if (i == 1) {
			audio.PlayOneShot(step1);
			i = 2;
		}
		
		else if (i == 2) {
			audio.PlayOneShot (step2);
			i = 1;
		}
	}
}
