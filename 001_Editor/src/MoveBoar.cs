/*
 * Moves a boar with a CharacterController. It patrols movePos1 through movePos4 at speed 1.5,
 * chases the player at speed 3 within 20 units, and attacks within 3.5 units by draining
 * DestroyScript.playerhealth. It plays walk, attack, hurt or death on BoarAnim according to
 * HurtBoar's health and hurt flags, and all movement stops once boarHealth is 0.
 */
using UnityEngine;

public class MoveBoar : MonoBehaviour {
	public GameObject boar;
	public GameObject player;
	public float speed;
	public Vector3 direction;
	public Vector3 targetPos;
	public Vector3 currentPos;
	public Vector3 playerPos;
	public GameObject movePos1;
	public GameObject movePos2;
	public GameObject movePos3;
	public GameObject movePos4;
	public Quaternion boarRotate;
	public bool seePlayer;
	public bool canAttack;
	public bool canHurt;
	public bool playDeath;
	public BoarAnim playAnim;
	public HurtBoar hurtAnim;
	private CharacterController controller;
	
	void Start ()
	{
		speed = 1.5f;
		targetPos = movePos1.transform.position;
		controller = GetComponent<CharacterController>();
	}

	void Update ()
	{
		currentPos = boar.transform.position;
		playerPos = player.transform.position;
		direction = targetPos - currentPos;
		direction.Normalize();
		if(hurtAnim.boarHealth != 0)
		{
			// SimpleMove takes speed in units per second and applies gravity itself; the rotation
			// only eases toward boarRotate at a rate of deltaTime.
			controller.SimpleMove(direction * speed);
			boar.transform.rotation = Quaternion.Slerp(boar.transform.rotation, boarRotate, Time.deltaTime);
		}

		//Wait until target destination
		if(Vector3.Distance(currentPos, targetPos) < 1.0f && !seePlayer && hurtAnim.boarHealth != 0)
		{
			// Advances to the next waypoint in the loop 1-2-3-4-1 once within 1 unit; the equality
			// checks work because targetPos is copied straight from the markers.
			if(targetPos == movePos1.transform.position)
			{
				targetPos = movePos2.transform.position;
				boarRotate = Quaternion.LookRotation(targetPos - currentPos);
			}
			else if(targetPos == movePos2.transform.position)
			{
				targetPos = movePos3.transform.position;
				boarRotate = Quaternion.LookRotation(targetPos - currentPos);
			}
			else if(targetPos == movePos3.transform.position)
			{
				targetPos = movePos4.transform.position;
				boarRotate = Quaternion.LookRotation(targetPos - currentPos);
			}
			else if(targetPos == movePos4.transform.position)
			{
				targetPos = movePos1.transform.position;
				boarRotate = Quaternion.LookRotation(targetPos - currentPos);
			}
		}
		//Check player distance to boar
		if(Vector3.Distance(currentPos, playerPos) < 20.0f && hurtAnim.boarHealth != 0)
		{
			seePlayer = true;
			speed = 3.0f;
		}
		else
		{
			seePlayer = false;
			speed = 1.5f;
		}

		//Pursue player when player appear
		if(seePlayer)
		{
			targetPos = playerPos;
			boarRotate = Quaternion.LookRotation(targetPos - currentPos);
			boarRotate.x = 0.0f;
			boarRotate.z = 0.0f;
		}
		else if(targetPos != movePos2.transform.position && targetPos != movePos3.transform.position && targetPos != movePos4.transform.position)
		{
			// Losing the player while chasing resets the patrol to movePos1, unless the target is
			// already movePos2, 3 or 4.
			targetPos = movePos1.transform.position;
			boarRotate = Quaternion.LookRotation(targetPos - currentPos);
		}

		if(Vector3.Distance(currentPos, playerPos) < 3.5f && seePlayer)
		{
			canAttack = true;
		}
		else
		{
			canAttack = false;
		}

		if(canAttack && !hurtAnim.hurt)
		{
			playAnim.anim = "attack";
			if(!playAnim.animation.IsPlaying("attack"))
			{
				// Health drops by 0.1 on each frame the attack clip isn't playing, together with
				// the hurt overlay at 0.75 opacity and the hurt sound flag.
				DestroyScript.playerhealth -= 0.1f;
				FirstPersonBeach.playerhurt = true;
				FirstPersonBeach.opacity = 0.75f;
				AudioInventoryObj.playerhurt = true;
			}
		}
		else if(!canAttack && !hurtAnim.hurt && hurtAnim.boarHealth != 0)
		{
			playAnim.anim = "walk";
		}
		
		else if(!canAttack && !hurtAnim.hurt && hurtAnim.boarHealth == 0 && !playDeath)
		{
			// This branch is reachable because seePlayer, and with it canAttack, is false once
			// health is 0; playDeath makes the death clip start only once.
			playAnim.anim = "death";
			animation.Play("death");
			playDeath = true;
		}


		//Check when hurt boar
		if(Vector3.Distance(currentPos, playerPos) < 4.0f && seePlayer)
		{
			canHurt = true;
		}
		else
		{
			canHurt = false;
		}


		//Play hurt animation
		if(hurtAnim.hurt)
		{
			// Set last, so a hurt state overrides any animation chosen above.
			playAnim.anim = "hurt";
		}
	}
}
