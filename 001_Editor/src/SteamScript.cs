/*
 * Hurts the player while the collider named "FP" is inside this trigger: one hit of damage on
 * entry, then another each time over a second has passed, until exit. When health reaches zero or
 * below, the repeat stops. If nonfunctional is false and fp is assigned, the player is also moved
 * to fpreset's position.
 */
using UnityEngine;

public class SteamScript : MonoBehaviour {

	bool reducephealth;
	float reducetime;
	public GameObject fp;
	public GameObject fpreset;
	public float damage;
	public bool nonfunctional;
	
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		
		if (reducephealth == true) {
			ReduceHealth();
		}
	}
	
	void ReduceHealth () {
		
		// reducetime is reset after each hit, so hits land about once a second.
		if (Time.time - reducetime > 1) {
			DestroyScript.playerhealth = DestroyScript.playerhealth - damage;
			
			FirstPersonView.playerhurt = true;
			FirstPersonView.opacity = 0.75f;
			AudioInventoryObj.playerhurt = true;
			
			reducetime = Time.time;
			if (DestroyScript.playerhealth <= 0) {
				// With the flag cleared, a moved player must leave and enter the trigger again
				// before the repeated hits resume.
				reducephealth = false;
				if(!nonfunctional && fp != null) {
					fp.transform.position = fpreset.transform.position;
				}
			}
		}		

	}
	
	void OnTriggerEnter (Collider col) {
	
		if (col.name == "FP") {
		    reducetime = Time.time;
			reducephealth = true;
			DestroyScript.playerhealth = DestroyScript.playerhealth - damage;
			
			FirstPersonView.playerhurt = true;
			FirstPersonView.opacity = 0.75f;
			AudioInventoryObj.playerhurt = true;
			
		}
		
	}
	
	void OnTriggerExit (Collider col) {
	
		if (col.name == "FP") {
			reducephealth = false;
		}
		
	}
	
}
