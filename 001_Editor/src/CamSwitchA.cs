/*
 * Clicking this object after CameraAnimation has finished (playCam false) disables
 * MiniCastleChPaCamMove, zeroes the chpaH and chpaV rotations, raises the roof-spin sound flag and
 * sets lerpA. Update then eases the camera to camPosA and sets gotoA when it arrives.
 */
using UnityEngine;

public class CamSwitchA : MonoBehaviour {
	
	public GameObject cam;
	public GameObject camPosA;
	public bool lerpA;
	public bool gotoA;
	public Vector3 reset = new Vector3 (0, 0, 0);
	public CameraAnimation camAnim;
	public MiniCastleChPaCamMove script;
	public GameObject chpaH;
	public GameObject chpaV;
	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		if (lerpA && !camAnim.playCam && !gotoA) {
			cam.transform.position = Vector3.Lerp(cam.transform.position, camPosA.transform.position, Time.deltaTime * 2);
			cam.transform.localEulerAngles = Vector3.Lerp(cam.transform.localEulerAngles, camPosA.transform.localEulerAngles, Time.deltaTime * 2);
			
			// Position is snapped at 0.01 units first, and rotation is snapped only after that;
			// gotoA needs both to match exactly, and setting it ends the easing.
			if(Vector3.Distance(cam.transform.position, camPosA.transform.position) < 0.01f)
			{
				cam.transform.position = camPosA.transform.position;
				if(Vector3.Distance(cam.transform.localEulerAngles, camPosA.transform.localEulerAngles) < 0.01f)
				{
					cam.transform.localEulerAngles = camPosA.transform.localEulerAngles;
				}
			}
			
			if (cam.transform.position == camPosA.transform.position && cam.transform.localEulerAngles == camPosA.transform.localEulerAngles) {
				gotoA = true;
			}
		}
	}
	
	public void OnMouseDown()
	{
		if (!camAnim.playCam) {
			lerpA = true;
			script.enabled = false;
			AudioInventoryObj.roofSpin = true;
			chpaH.transform.localEulerAngles = reset;
			chpaV.transform.localEulerAngles = reset;
		}
	}
}
