/*
 * Plays the "touchkey" animation on the box once, after TouchOpen has enabled the key. When that
 * animation ends, it enables the collider on the main key.
 */
using UnityEngine;

public class TouchKey : MonoBehaviour {
	
	public TouchOpen touch;
	public bool openbox = false;
	public bool playanim = false;
	public GameObject mainbox;
	public GameObject mainkey;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
		if(openbox == true && playanim == false){
			mainbox.animation.Play("touchkey");
			playanim = true;
		}
		
		if(playanim && !mainbox.animation.isPlaying){
			
			mainkey.collider.enabled = true;
		}
	
	}
	
	public void OnMouseDown(){
		
		if(touch.enablekey == true && !mainbox.animation.isPlaying){
			openbox = true;
		}
		
		else if(openbox && mainbox.animation.isPlaying){
			// A second tap while the animation plays triples its speed. It also disables this
			// collider so that further taps are ignored.
			mainbox.animation ["touchkey"].speed = 3f;
			
			collider.enabled = false;
		}
	}
}
