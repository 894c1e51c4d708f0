/*
 * A tap disables this collider and starts the "touchopen" animation on the box. When that
 * animation ends, the key collider is enabled and enablekey is set; TouchKey reads enablekey.
 */
using UnityEngine;

public class TouchOpen : MonoBehaviour {
	
	public bool playanim = false;	
	public bool open = false;
	public bool enablekey = false;
	public GameObject key;
	public GameObject mainbox;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
		if(open && playanim == false){
			
			mainbox.animation.Play("touchopen");
			playanim = true;
			
		}
		else if(open && playanim && !mainbox.animation.isPlaying && !enablekey){
			
			key.collider.enabled = true;
			enablekey = true;
		}
	
	}
	
	public void OnMouseDown(){
		open = true;
		collider.enabled = false;
	}
	
	/// <summary>
	/// This skips the animation and sets the same end state as finishing "touchopen".
	/// </summary>
	public void TiltBoxOpened(){
	
		collider.enabled = false;
		key.collider.enabled = true;
		enablekey = true;
		
	}
}
