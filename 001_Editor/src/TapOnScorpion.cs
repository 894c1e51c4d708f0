/*
 * Drives the scorpion's animations and the aftermath of its encounter. It reads the canJump and
 * jumped flags set by scare3Trigger. When the scorpion reaches the player it plays the attack,
 * sets the player's health to 0.25 and shows the hurt overlay and tutorial pointer. Tapping the
 * scorpion plays its death instead. Either outcome restores the movement controls and book once
 * and turns on the scorpion's physics, and deactivateS can then hide it.
 */
using UnityEngine;

public class TapOnScorpion : MonoBehaviour {

	public scare3Trigger scorpion;
	
	public bool taped;
	
	public bool playDeath;
	
	public bool playAttacked;
	
	public bool deactivate;

	public bool showControls;

	public GameObject holder;
	public GameObject mover;
	public GameObject fArrow;
	public GameObject bArrow;
	public GameObject lArrow;
	public GameObject rArrow;
	public GameObject Pointer;
	public GameObject label1;
	public GameObject TutorialCollider;
	public GameObject book;

	public GameObject megabook;


	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
		// The stand animation is replayed every frame while the scorpion is approaching.
		if(scorpion.canJump && !scorpion.jumped)
		{
			animation.Play("stand");
		}
		
		if(scorpion.jumped && !playAttacked)
		{
			animation.Play("attack2");
			
			// Health is assigned outright, not reduced, so any earlier health value is replaced by
			// 0.25.
			DestroyScript.playerhealth = 0.25f;
			
			FirstPersonView.playerhurt = true;
			FirstPersonView.opacity = 0.75f;
			
			playAttacked = true;
			
			AudioInventoryObj.scorpion = true;
			AudioInventoryObj.playerhurt = true;
			Pointer.SetActive(true);
			TutorialCollider.SetActive(true);
			label1.SetActive(true);

		}
		
		if(taped && !playDeath)
		{
			animation.Play("death");
			
			playDeath = true;
		}
		
		// The showControls guard makes this block run once, whether the scorpion died or attacked
		// first.
		if(taped || playAttacked)
		{
			if(!showControls)
			{
				// Turning off kinematic here is what lets deactivateS act later, since that method
				// only hides a non-kinematic scorpion.
				scorpion.scorpion.rigidbody.isKinematic = false;
							
				mover.SetActive(true);
				holder.SetActive(true);
				fArrow.SetActive(true);
				bArrow.SetActive(true);
				lArrow.SetActive(true);
				rArrow.SetActive(true);
				megabook.SetActive(true);
				book.collider.enabled = true;


				showControls = true;
			}
		}

		if(deactivate)
		{
			Invoke("deactivateS",3.0f);
		}


	}
	
	public void OnMouseDown()
	{
		taped = true;
	}
	
	/// <summary>
	/// The &amp;&amp; operators bind before ||, so this reads as (playDeath and non-kinematic) or
	/// (playAttacked and non-kinematic).
	/// </summary>
	public void deactivateS()
	{
		if(playDeath && !scorpion.scorpion.rigidbody.isKinematic || playAttacked && !scorpion.scorpion.rigidbody.isKinematic)
		{
			deactivate = true;
			scorpion.scorpion.SetActive(false);
		}
	}
}
