/*
 * A click, unless the red laser's LightCollider is locked, claims the laser for side 1. It cancels
 * the other three sides' requests, deactivates the LightCDCollider and clears all five cubes'
 * showLaser flags. The next Update copies lightSide's pose onto the red laser, records side 1,
 * hides lightCD and the five CD lasers, and consumes the request.
 */
using UnityEngine;

public class TouchSide1 : MonoBehaviour {

	public Transform lightSide;
	public GameObject lightCD;

	private LightCollider lightColliderScript;
	public GameObject redLaser;
	public bool showLight;
	public TouchSide2 laser2;
	public TouchSide3 laser3;
	public TouchSide4 laser4;
	public LightCDCollider canTouch;

	public LaserCube1 c1;
	public LaserCube1 c2;
	public LaserCube1 c3;
	public LaserCube1 c4;
	public LaserCube1 c5;

	public GameObject dlaser1;
	public GameObject dlaser2;
	public GameObject dlaser3;
	public GameObject dlaser4;
	public GameObject dlaser5;
	
	// Use this for initialization
	void Start () {
		// redLaser must carry a LightCollider, because both OnMouseDown and Update use it.
		lightColliderScript = redLaser.GetComponent<LightCollider>();
	}
	
	// Update is called once per frame
	void Update () {
		
		if (showLight) {
			
			redLaser.transform.position = lightSide.position;
			redLaser.transform.localRotation = lightSide.transform.localRotation;
			redLaser.transform.localScale = lightSide.transform.localScale;
			redLaser.SetActive(true);
			// Recording 1 clears isOnTouchside2, which keeps sculptureB's rotation lock out of
			// reach.
			lightColliderScript.SetTouchSide(1);
			lightCD.SetActive(false);
			dlaser1.SetActive(false);
			dlaser2.SetActive(false);
			dlaser3.SetActive(false);
			dlaser4.SetActive(false);
			dlaser5.SetActive(false);
			showLight = false;
		}
		
	}
	
	public void OnMouseDown () {
		if(!lightColliderScript.isLockedLight) {		
			showLight = true;
			if (Debug.isDebugBuild)
			{
				print ("TouchSide1");
			}
			laser2.showLight = false;
			laser3.showLight = false;
			laser4.showLight = false;
			canTouch.activate = false;
			c1.showLaser = false;
			c2.showLaser = false;
			c3.showLaser = false;
			c4.showLaser = false;
			c5.showLaser = false;
		}
	}
}
