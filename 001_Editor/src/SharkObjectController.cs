/*
 * Makes a shark attack the player at random while the game is running and the player is under
 * water. Update checks once every AttackableCheckDurationTime seconds of real time and starts
 * AttackPlayer with an AttackRate percent chance. IsAttackingState blocks new checks until
 * AttackingAnimationEnd clears it, which also ends the follow loop.
 */
using UnityEngine;
using System.Collections;

public class SharkObjectController : MonoBehaviour {
	private bool IsAttackingState = false;

	public Vector2 AttackDirection = new Vector2 (150, 250);
	public int AttackAnimationCount = 2;
	public int AttackRate = 50;		// 50%
	public float AttackableCheckDurationTime = 3.0f;	// random attack check duration time in second

	private float LastAttackCheckTime = 0;

	// Use this for initialization
	void Start () {
		IsAttackingState = false;
		LastAttackCheckTime = 0;
	}
	
	// Update is called once per frame
	void Update () {
		ProcessAttacking ();
	}

	void ProcessAttacking () {
		if (IsAttackingState == true)
			return;

		if (GlobalController.IsGameStarted == true && GlobalController.IsPlayerUnderWaterState == true) 
		{
			if (Time.realtimeSinceStartup - LastAttackCheckTime > AttackableCheckDurationTime)
			{
				// Random.Range with ints excludes 100, so the roll is 0 to 99 and AttackRate 50
				// passes on 50 of 100 values; the check time resets whether or not the roll
				// passes.
				if (Random.Range (0, 100) < AttackRate){
					IsAttackingState = true;
					StartCoroutine (AttackPlayer());
				}

				LastAttackCheckTime = Time.realtimeSinceStartup;
			}
		}
	}

	IEnumerator AttackPlayer () {

		GameObject playerObject = GameObject.FindGameObjectWithTag ("Player");
		GameObject playerCamera = playerObject.transform.Find ("Main Camera").gameObject;
		
		Vector3 AttackPos = playerCamera.transform.position;
		AttackPos.y -= 0.3f;	// adjust for position of camera
		
		int animationNumber = Random.Range (0, AttackAnimationCount);
		string animationName = "SharkAttack" + animationNumber.ToString();
		if (Debug.isDebugBuild) Debug.Log ("Animation Name = " + animationName);	
		// With AttackAnimationCount 2, the Animator receives 1 or 2, one above the picked index.
		gameObject.GetComponent<Animator>().SetInteger("AttackNumber", animationNumber+1);
		
		if (Debug.isDebugBuild) Debug.Log ("Shark Attack is started");
		
		transform.rotation = Quaternion.Euler (new Vector3 (0, Random.Range (AttackDirection.x, AttackDirection.y), 0));
		transform.position = AttackPos;
		
		while (IsAttackingState)
		{
			if (GlobalController.IsPlayerUnderWaterState) {
				AttackPos = playerCamera.transform.position;
				AttackPos.y -= 0.3f;	// adjust for position of camera
				transform.position = AttackPos;
			}
		    
			yield return null;
		}
		yield return null;
	}

	public void AttackingAnimationEnd ()
	{
		if (Debug.isDebugBuild) Debug.Log ("Shark Attack Animation is Ended");
		IsAttackingState = false;
	}
}
