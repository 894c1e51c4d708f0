/*
 * The first click made while the inventory panels are closed raises the wire camera flag. From
 * then on, each physics step moves the wire toward its end pose, and reaching it sets completed.
 */
using UnityEngine;

public class LightOn : MonoBehaviour {

	private bool clicked;
	public bool completed;
	public GameObject inventory,inventorypopup;
	
	public AudioClip RedWireSound;
	public AudioClip BlueWireSound;
	
	private bool isSoundPlayed=false;
	
	void Start () {
		
	}

	void FixedUpdate () {
		if(clicked)
		{
			AttachWire();
		}
	}
	void Update () {
	
	}
	void OnMouseDown()
	{
		if(!clicked && !inventory.activeSelf && !inventorypopup.activeSelf)
		{
			clicked=true;
			FirstPersonView.ebcam = true;
		}
	}
	void AttachWire()
	{
		// The action depends on the object's name: wire1 rotates toward zero yaw and Wire2 slides
		// toward an x of 0.45. Any other name never completes. Each wire's sound plays only once.
		if(name == "wire1")
		{
				if(transform.localEulerAngles.y >= 1) {
					transform.Rotate(0,-8.0f * Time.deltaTime,0);
					if(!isSoundPlayed){
						isSoundPlayed=true;
						audio.PlayOneShot(RedWireSound);
					}
				}
				else {
					completed=true;
				}
		}
		if(name == "Wire2")
		{
				if(transform.localPosition.x >= 0.45f) {
					transform.Translate(-0.1f * Time.deltaTime,0,0);
					if(!isSoundPlayed){
						isSoundPlayed=true;
						audio.PlayOneShot(BlueWireSound);
					}
				}
				else {
					completed=true;
				}
		}
	}
}
