/*
 * Runs a ballista's firing sequence for either the arrow or the ball, chosen by object name. A
 * shoot flag from AimAndShoot starts the animation and the pull audio, schedules a sound 6.5 s
 * later, and stamps playstarttime. After 7 s the projectile is released and an aimed key drops.
 * After 12 s the aim camera is left, and the shot flag and collider are reset. A playstarttime of
 * -1 means no sequence is running.
 */
using UnityEngine;

public class PlayShootAnimation : MonoBehaviour {

	public static bool shootarrow,keyaimed,key2aimed,shootball;
	public GameObject key;
	public Collider arrow,ball; 
	private float playstarttime;

	// Use this for initialization
	void Start () {
	
		shootarrow = false;
		playstarttime = -1;
	
	}
	
	// Update is called once per frame
	void Update () {
		
		if (name == "Ballista_Anim (2)") {
		
			if(shootarrow){
				
				animation.Play("Take 001");
				playstarttime = Time.time;
				shootarrow = false;
				AudioInventoryObj.ballistapull = true;
				Invoke("PlayArrowSound",6.5f);
				
			}
			
			if(playstarttime > 0){
				
				if(Time.time - playstarttime > 7){

					AimAndShoot.arrowtriggered = true;
					
					// Clearing keyaimed makes the key drop and the pickup flag happen once, even
					// though this 7 s branch runs every frame until 12 s.
					if(keyaimed){

						keyaimed = false;

						key.rigidbody.isKinematic = false;
						
						key.rigidbody.AddForce(-2,-1,-4);

						InventoryObjectScript.pickkey1 = true;
						
						AudioInventoryObj.keyfall = true;

					}

				}
				
				if(Time.time - playstarttime > 12){
					
					FirstPersonView.switchaimcam = false;
					
					// Clearing arrowshot lets AimAndShoot show the shoot button again for the next
					// shot.
					AimAndShoot.arrowshot = false;
					
					playstarttime = -1;
					
					arrow.enabled = true;
					
				}
				
			}
		} else if (name == "Ballista_Anim _ball") {
			
			
			if(shootball){
				
				animation.Play("Take 001");
				playstarttime = Time.time;
				shootball = false;
				AudioInventoryObj.ballistapull = true;
				Invoke("PlayArrowSound",6.5f);
				
			}
			
			if(playstarttime > 0){
				
				if(Time.time - playstarttime > 7){
					
					AimAndShoot.balltriggered = true;
					
					if(key2aimed){
						
						key2aimed = false;
						
						key.rigidbody.isKinematic = false;
						
						key.rigidbody.AddForce(0,-1,4);

						InventoryObjectScript.pickkey2 = true;
						
						AudioInventoryObj.keyfall = true;
						
					}

				}

				if(Time.time - playstarttime > 12){
					
					FirstPersonView.switchaim2cam = false;
					
					AimAndShoot.ballshot = false;
					
					playstarttime = -1;
					
					ball.enabled = true;
					
				}
				
			}
			
		}
		
	}

	void PlayArrowSound(){

		AudioInventoryObj.arrow = true;

	}

}
