/*
 * SetTrigger plays InteractiveObject's default animation through its AnimationPlayer and marks the
 * trigger; InitTriggerObject rewinds that player and clears the mark; IsEnded reads this object's
 * own Animation.
 */
using UnityEngine;

public class ObjectTrigger : MonoBehaviour {

	[HideInInspector]
	public bool IsTriggered;
	[HideInInspector]
	public bool IsEnded
	{
		get{
			if( InteractiveAnimation != null ){
				return !InteractiveAnimation.isPlaying;
			}
			// Without an Animation on this object, IsEnded stays false.
			return false;
		}
	}
	public Transform InteractiveObject;

	private Animation InteractiveAnimation;

	// Use this for initialization
	void Start () {
		if( InteractiveAnimation == null ){
			InteractiveAnimation = transform.GetComponent<Animation>();
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void SetTrigger()
	{
		if( InteractiveObject != null ){
			AnimationPlayer player = InteractiveObject.GetComponent<AnimationPlayer>();
			if( player != null ){
				player.PlayDefaultAnimation();
			}
			// Set whenever InteractiveObject is assigned, even if it has no AnimationPlayer.
			IsTriggered = true;
		}
	}

	public void InitTriggerObject()
	{
		AnimationPlayer player = InteractiveObject.GetComponent<AnimationPlayer>();
		if( player != null ){
			player.InitTriggerObject();
		}

		IsTriggered = false;
	}

}
