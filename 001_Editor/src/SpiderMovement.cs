/*
 * Moves the spider back and forth between two targets in FixedUpdate. Update picks which animation
 * to crossfade from anim and the one-shot flags that the attack triggers set.
 */
using UnityEngine;

public class SpiderMovement : MonoBehaviour {

	public GameObject spider;
	public GameObject target1;
	public GameObject target2;
	public string anim = "Idle";
	
	public float speed;
	public Vector3 destination;
	public Vector3 currentSpiderPos;
	public Vector3 direction;
	public SpiderAttackFront attackF;
	public bool playAnimF = false;
	public bool playAnimB = false;
	
	

	// Use this for initialization
	void Start () {
	
	destination = target1.transform.position;
	
	}
	
	void FixedUpdate(){
		
		currentSpiderPos = spider.transform.position;
		direction = destination-currentSpiderPos;
		// The direction is normalized so that speed is in units per second whatever the distance
		// left.
		direction.Normalize();
		
		spider.transform.Translate(direction.x * Time.deltaTime * speed, direction.y * Time.deltaTime * speed, direction.z * Time.deltaTime * speed, Space.World);
		
		// Within 0.1 of the goal, the destination switches to the other target by comparing it
		// with each target's current position.
		if(Vector3.Distance(spider.transform.position, destination)<0.1f){
			if(destination == target1.transform.position ){
				
				destination = target2.transform.position;}
			else if(destination == target2.transform.position){
				
				destination = target1.transform.position;
			}
		}

		
	}
	
	
	void Update () {
		// The crossfade falls back to "Forward" when anim is "Idle" or no clip is playing. Each
		// attack flag is cleared once it is used, so its attack clip is started once per trigger.
		if(anim == "Idle" || !animation.isPlaying){ // plays idle ANimation
			animation.CrossFade("Forward");
		}
		else if(anim=="AttackF" && playAnimF){ // player front attack animation
			animation.CrossFade("FrontAttack");
			playAnimF = false;
		}
		else if(anim =="AttackB" && playAnimB){ // player back attack animation
			animation.CrossFade("BackAttack");
			playAnimB = false;
		}
		
		transform.LookAt(destination);
	}
	
}
