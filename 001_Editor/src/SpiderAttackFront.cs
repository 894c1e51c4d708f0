/*
 * A trigger for the spider's front attack. When the object named "FP" enters, it queues the
 * "AttackF" animation on SpiderMovement and plays a scream. One second later it takes 0.2 from the
 * player's health.
 */
using UnityEngine;

public class SpiderAttackFront : MonoBehaviour {	
	
	public SpiderMovement Anim;
	public AudioClip spiderscream;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void OnTriggerEnter(Collider col){
		
		if(col.name == "FP"){
						
			Anim.anim = "AttackF";
			Anim.playAnimF = true;
			Invoke("HurtPlayer", 1.0f);
			audio.PlayOneShot(spiderscream);

		}
		
	}
	
	void HurtPlayer(){
		
		DestroyScript.playerhealth-=0.2f;
		// The clamp stops health from going below zero, so 0.1 minus 0.2 ends at 0 rather than
		// -0.1.
		DestroyScript.playerhealth = Mathf.Clamp(DestroyScript.playerhealth, 0, 1f);
		FirstPersonView.playerhurt = true;
		FirstPersonView.opacity = 0.75f;
		AudioInventoryObj.playerhurt = true;
		
	}
	
}
