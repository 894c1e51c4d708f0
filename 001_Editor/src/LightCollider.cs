/*
 * Holds the red laser's state: contact with LightCollider-tagged objects, whether side 2 was the
 * last one chosen, and a lock that makes the TouchSide clicks do nothing.
 */
using UnityEngine;

public class LightCollider : MonoBehaviour {
	
	public bool isOnTouchside2;
	public bool isCollide;

	public bool isLockedLight;

	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	/// <summary>
	/// Stay rather than Enter reasserts contact on every physics step, so the flag returns after
	/// being cleared elsewhere while the overlap persists.
	/// </summary>
	public void OnTriggerStay(Collider col){
		if (col.tag == "LightCollider"){
			isCollide = true;
		}
	}
	
	
	public void OnTriggerExit(Collider col){
		if (col.tag == "LightCollider"){
			if (Debug.isDebugBuild)
			{
				print ("LightCollideExit");
			}
			isCollide = false;
		}
	}

	public void SetTouchSide(int index) {
		if(index == 2) {
			isOnTouchside2 = true;
		}
		else {
			isOnTouchside2 = false;
		}
	}
}
