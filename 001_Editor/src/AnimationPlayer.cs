/*
 * Plays or rewinds this object's animation and does nothing when there is none; InitTriggerObject
 * also re-enables the collider of each direct child that has an InteractiveTrigger.
 */
using UnityEngine;

public class AnimationPlayer : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}


	public void PlayDefaultAnimation()
	{
		if( gameObject.animation != null ){
			gameObject.animation.Play();
		}
	}

	public void PlayAnimation(string animationName)
	{
		if( gameObject.animation != null ){
			gameObject.animation.Play(animationName);
		}
	}

	public void SetTrigger()
	{
		PlayDefaultAnimation();
	}

	public void InitTriggerObject()
	{
		if( gameObject.animation != null ){
			gameObject.animation.Rewind();
		}
		// Only direct children are visited, not deeper descendants.
		foreach( Transform child in transform ){
			InteractiveTrigger trigger = child.GetComponent<InteractiveTrigger>();
			if( trigger != null ){
				trigger.InitTriggerObject();
			}
		}
	}
}
