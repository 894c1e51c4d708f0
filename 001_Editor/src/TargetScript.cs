/*
 * Moves the target that AimAndShoot's ray aims through. The target is drawn only while its camera
 * is active, and while the mouse is held on it, mouse motion drags it in local y and z within the
 * set limits.
 */
using UnityEngine;

public class TargetScript : MonoBehaviour {
	
	bool mousedown;
	float zinc,yinc;
	Vector3 pos;
	public float xlowlim,xuplim,ylowlim,yuplim;
	public GameObject cam;

	// Use this for initialization
	void Start () {

	
	}
	
	// Update is called once per frame
	void Update () {
		
		if(cam.activeSelf){
			
			renderer.enabled = true;
			
		}else{
			
			renderer.enabled = false;
			
		}
	
	}
	
	void FixedUpdate() {
		
		if (mousedown) {

			zinc = Input.GetAxis("Mouse X");
			yinc = Input.GetAxis("Mouse Y");
			
			pos = transform.localPosition;
			
			// For example, a Mouse Y of 0.5 over a 0.02 s step raises y by 0.02 before clamping;
			// Mouse X moves z, which is bounded by the x limits.
			pos.y += 2 * yinc * Time.deltaTime; 
			
			pos.y = Mathf.Clamp( pos.y, ylowlim, yuplim);

			pos.z += 2 * zinc * Time.deltaTime; 
			
			pos.z = Mathf.Clamp( pos.z, xlowlim, xuplim);
			
			transform.localPosition = pos;
			
		}
		
	}
	
	void OnMouseDown(){
		
		if(cam.name == "AimCamera" && !AimAndShoot.arrowshot){

			mousedown = true;

		} else if(cam.name == "Aim2Camera" && !AimAndShoot.ballshot) {

			mousedown = true;

		}

	}
	
	void OnMouseUp(){
		
		mousedown = false;
		
	}

}
