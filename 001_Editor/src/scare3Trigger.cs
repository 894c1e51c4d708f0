/*
 * Scorpion lunge. Entering the trigger disables it, hides the player's controls and book, starts a
 * 1-second cutscene on the scorpion and sets canJump. Update turns the scorpion toward the player
 * and moves it closer. Within 0.03 units it sets jumped and matches the player's rotation.
 * TapOnScorpion reads both flags to play the animations and the attack.
 */
using UnityEngine;

public class scare3Trigger : MonoBehaviour 
{
	public bool canJump;
	
	public bool jumped;
	
	public GameObject scorpion;
	
	public GameObject FP;
	
	public Quaternion scorpionRotate;
	
	public Vector3 direction;

	public GameObject holder;

	public GameObject mover;

	public GameObject fArrow;

	public GameObject bArrow;

	public GameObject lArrow;

	public GameObject rArrow;

	public GameObject book;

	public GameObject megabook;

	/// <summary>
	/// A static flag set on first contact and shared with any class that reads it.
	/// </summary>
	public static bool didcollide = false;

	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(canJump && !jumped)
		{
			direction = FP.transform.position - scorpion.transform.position;
			scorpionRotate = Quaternion.LookRotation(direction);
			// Clearing x and z leaves only the y and w components, which limits the turn to the
			// vertical axis.
			scorpionRotate.z = 0;
			scorpionRotate.x = 0;
			scorpion.transform.rotation = Quaternion.Slerp(scorpion.transform.rotation, scorpionRotate, Time.deltaTime*2); 
			// The scorpion closes at 1.25 units per second; from 2.5 units away it reaches the
			// player in about 2 seconds.
			scorpion.transform.position = Vector3.MoveTowards(scorpion.transform.position, FP.transform.position, Time.deltaTime * 1.25f);
		}
		
		// This runs each frame without a jumped guard, so the scorpion's rotation is reset to the
		// player's for as long as they stay within range.
		if(Vector3.Distance(FP.transform.position, scorpion.transform.position) < 0.03f)
		{
			jumped = true;
			scorpion.transform.rotation = FP.transform.rotation;
		}
		
		
	}
	
	public void OnTriggerEnter(Collider col)
	{
		if(col.name == "FP")
		{
			collider.enabled = false;
			canJump = true;
			didcollide = true;

			Cutscenes.cutscenetime = 1.0f;
			Cutscenes.settime = true;
			Cutscenes.lookobject = scorpion;
			Cutscenes.cutscene = true;

			mover.SetActive(false);
			holder.SetActive(false);

			fArrow.SetActive(false);
			bArrow.SetActive(false);
			lArrow.SetActive(false);
			rArrow.SetActive(false);

			megabook.SetActive(false);
			book.collider.enabled = false;
		}
	}
}
