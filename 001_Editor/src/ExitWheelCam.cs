/*
 * exitWheel leaves the wheel close-up: it restores whichever camera SwitchCam reports as active,
 * makes the wheel clickable again, hides the wheel camera and exit button, disables the cryptex
 * collider and stops swipe input on SelectWheel.
 */
using UnityEngine;

public class ExitWheelCam : MonoBehaviour {

	public GameObject exitButton, camChange, chpaCam, mainFP, wheelCam, wheel,cryptexCol;
	public SelectWheel move;
	public SwitchCam selected;
	public SelectWheel wheelSelected;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		
		
	}

	public void exitWheel(){
		if(selected.mainCamOn){
			chpaCam.SetActive(true);
		}
		if(selected.fpCamOn){
			mainFP.SetActive(true);
		}
		wheel.collider.enabled = true;
		exitButton.SetActive (false);
		wheelCam.SetActive (false);
		cryptexCol.collider.enabled = false;
		move.canMove = false;
		wheelSelected.wheelSelected = false;
	}
}
