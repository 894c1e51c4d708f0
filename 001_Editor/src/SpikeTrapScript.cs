/*
 * Damages the player while the collider named "FP" stands in this trigger. Entering costs 0.1
 * health at once. After that, Update takes 0.25 more each time over a second has passed since the
 * last hit, until "FP" leaves. Each hit sets the hurt flags for the view script of the loaded
 * level and for the audio object, and replays the trap animation.
 */
using UnityEngine;

public class SpikeTrapScript : MonoBehaviour {

	public bool playeronspike;
	public float entertime;
	
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
		if (playeronspike == true) {
		
			// entertime is reset on each hit, so a player who stays put is hit about once a
			// second; for example, entering at 10.0 gives hits just after 11.0, 12.0 and so on.
			if (Time.time - entertime > 1) {
				entertime = Time.time;
				
				DestroyScript.playerhealth = DestroyScript.playerhealth - 0.25f;
				
				FirstPersonView.playerhurt = true;
				if (Application.loadedLevelName == "Tunnel") {
					FirstPersonView.playerhurt = true;
					FirstPersonView.opacity = 0.75f;
				}
				
				else if (Application.loadedLevelName == "exterior") {
					FirstPersonExterior.playerhurt = true;
					FirstPersonExterior.opacity = 0.75f;
				}
				AudioInventoryObj.playerhurt = true;
				animation.Play("C4D Animation Take");
				
			}
		}
		
	}
	
	void OnTriggerEnter (Collider col) {
	
		if (col.name == "FP") {
			playeronspike = true;
			entertime = Time.time;
			DestroyScript.playerhealth = DestroyScript.playerhealth - 0.1f;
			
			FirstPersonView.playerhurt = true;
			if (Application.loadedLevelName == "Tunnel") {
				FirstPersonView.playerhurt = true;
				FirstPersonView.opacity = 0.75f;
			}
		
			else if (Application.loadedLevelName == "exterior") {
				FirstPersonExterior.playerhurt = true;
				FirstPersonExterior.opacity = 0.75f;
			}
			AudioInventoryObj.playerhurt = true;
			AudioInventoryObj.spike = true;
			animation.Play("C4D Animation Take");
			
		}

	}
	
	void OnTriggerExit (Collider col) {
	
		if (col.name == "FP") {
			playeronspike = false;
		}

	}
}
