/*
 * Runs a timed camera sequence on enable: it shows bg and plt, hands control back through static
 * flags after 13 seconds and hides plt. AppearSkull and StopSkullAnim switch the skull animator
 * and scream audio on and off, skipping either when unassigned.
 */
using UnityEngine;

public class AnimCamScript : MonoBehaviour {
	public AudioClip ghostscream;

	public GameObject bg;
	public GameObject plt;
	
	private bool playscream;
	private bool switchcam;
	private float starttime;

	public Animator skull_animator;
	public AudioSource screamAudio;

	void OnEnable(){
		playscream = true;
		switchcam = true;
		// Both timers in Update count from this moment.
		starttime = Time.time;

		if(!bg.activeSelf){
			bg.SetActive(true);
		}
		if(!plt.activeSelf){
			plt.SetActive(true);
		}
	}

	// Update is called once per frame
	void Update () {
		if(playscream && Time.time - starttime > 7f){
			playscream = false;
		}else if(switchcam && Time.time - starttime > 13f){
			DestroyScript.animcam = false;
			DestroyScript.walkam = true;
			// Cleared so the hand-over happens once per enable.
			switchcam =	false;
			plt.SetActive(false);
		}
	}

	public void AppearSkull(){
		//appear the skull
		if(skull_animator != null){
			skull_animator.enabled = true;
		}

		if(screamAudio != null){
			screamAudio.enabled = true;
		}
	}

	public void StopSkullAnim(){
		if(skull_animator != null){
			skull_animator.enabled = false;
		}
		
		if(screamAudio != null){
			screamAudio.enabled = false;
		}

		if(bg.activeSelf){
			bg.SetActive(false);
		}
	}
}
