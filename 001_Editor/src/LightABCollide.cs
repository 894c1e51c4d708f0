/*
 * Tracks whether this trigger overlaps a collider tagged HollowSideB. While it does, the red laser
 * stays on, and lightC is shown once sideUP has raised lightC and the LightCollider reports
 * contact. While it does not, every frame resets the red laser's transform and clears all
 * downstream state: side-light requests, the five CD laser objects, the LightCDCollider activation
 * and the five cubes' showLaser flags.
 */
using UnityEngine;

public class LightABCollide : MonoBehaviour {

	public bool isCollide;
	public GameObject redLaser;
	public TouchSide1 showL1;
	public TouchSide2 showL2;
	public TouchSide3 showL3;
	public TouchSide4 showL4;
	public GameObject lightC;
	public sideUP lighT;
	public LightCollider collide;
	public GameObject dLaser1;
	public GameObject dLaser2;
	public GameObject dLaser3;
	public GameObject dLaser4;
	public GameObject dLaser5;
	public LightCDCollider showLaser;

	public LaserCube1 c1;
	public LaserCube1 c2;
	public LaserCube1 c3;
	public LaserCube1 c4;
	public LaserCube1 c5;

	public Vector3 originalScale;

	public GameObject sun_connect_effect;


	// Use this for initialization
	void Start () {
		// Saved once at start so the reset branch can restore the starting scale.
		originalScale = redLaser.transform.localScale;
	}

	// Update is called once per frame
	void Update () {

		if (isCollide) {
			redLaser.SetActive(true);
			if(lighT.lightC && collide.isCollide){
				lightC.SetActive(true);
			}


		}else{

			redLaser.SetActive(false);
			// Position (0, 8.5, 0), zero rotation and the saved scale are reapplied every frame
			// while not colliding, undoing any pose set while connected.
			redLaser.transform.localPosition = new Vector3 (0,8.5f,0);
			redLaser.transform.localEulerAngles = new Vector3(0,0,0);
			redLaser.transform.localScale = originalScale;
			lighT.lightC = false;
			collide.isCollide = false;
			lightC.SetActive(false);
			showL1.showLight = false;
			showL2.showLight = false;
			showL3.showLight = false;
			showL4.showLight = false;
			dLaser1.SetActive(false);
			dLaser2.SetActive(false);
			dLaser3.SetActive(false);
			dLaser4.SetActive(false);
			dLaser5.SetActive(false);
			showLaser.activate = false;
			c1.showLaser = false;
			c2.showLaser = false;
			c3.showLaser = false;
			c4.showLaser = false;
			c5.showLaser = false;
		}
	}

	/// <summary>
	/// isCollide is set on enter and cleared on exit; exit also hides side lights and the effect.
	/// </summary>
	public void OnTriggerEnter(Collider col){
		if (col.tag == "HollowSideB"){
			if (Debug.isDebugBuild)
			{
				print ("Collide");
			}
			isCollide = true;
			sun_connect_effect.SetActive(true);
				}
		}

	
	/// <summary>
	/// Clearing isCollide makes the next Update run the full reset branch.
	/// </summary>
	public void OnTriggerExit(Collider col){
		if (col.tag == "HollowSideB"){
			if (Debug.isDebugBuild)
			{
				print ("CollideExit");
			}
			showL1.showLight = false;
			showL2.showLight = false;
			showL3.showLight = false;
			showL4.showLight = false;
			sun_connect_effect.SetActive(false);
			isCollide = false;
		}
	}
}
