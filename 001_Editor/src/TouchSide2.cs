/*
 * Uses the same click-then-apply flow as the other TouchSide scripts, but for side 2, the side
 * SculptureRotateB requires. It only cancels the other sides' requests and leaves lightCD, the CD
 * lasers, the LightCDCollider and the cube flags untouched.
 */
using UnityEngine;

public class TouchSide2 : MonoBehaviour {

	public Transform lightSide;

	public GameObject redLaser;
	public bool showLight;
	public TouchSide1 laser1;
	public TouchSide3 laser3;
	public TouchSide4 laser4;

	private LightCollider lightColliderScript;

	// Use this for initialization
	void Start () {
		lightColliderScript = redLaser.GetComponent<LightCollider>();
	}
	
	// Update is called once per frame
	void Update () {

		if (showLight) {
			
			redLaser.transform.position = lightSide.position;
			redLaser.transform.localRotation = lightSide.transform.localRotation;
			redLaser.transform.localScale = lightSide.transform.localScale;
			redLaser.SetActive(true);
			// Recording 2 sets isOnTouchside2, which lets SculptureRotateB lock at its angle.
			lightColliderScript.SetTouchSide(2);
			showLight = false;
		}
		
	}

	public void OnMouseDown () {
		if(!lightColliderScript.isLockedLight) {
			showLight = true;
			if (Debug.isDebugBuild)
			{
				print ("TouchSide2");
			}
			laser1.showLight = false;
			laser3.showLight = false;
			laser4.showLight = false;
		}
	}
}
