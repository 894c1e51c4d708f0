/*
 * Switches to a gun view for shooting down a key. A click hides the first-person and main cameras
 * and shows gunCam. While gunCam is active, a ray from crossHairRayStart toward crossHairRayEnd is
 * cast every frame, and a hit on the object named key6 while shoot is held starts the key easing
 * to keyLimit. OnBack restores whichever cameras the SwitchCam reports as on.
 */
using UnityEngine;

public class selectGun : MonoBehaviour {

	public GameObject mainFP;
	public GameObject mainCam;
	public GameObject gunCam;
	public GameObject shootButton;
	public GameObject backButton;
	public GameObject crossHair;
	public GameObject crossHairRayStart;
	public GameObject crossHairRayEnd;
	/// <summary>
	/// Held state from the UI: true between OnShoot and OnShootRelease. GunCameraShake also reads
	/// it.
	/// </summary>
	public bool shoot;
	public bool canShoot;
	public Vector3 rayDirection;
	public RaycastHit objectHit;
	public Ray ray;
	public GameObject changeCamButton;
	public SwitchCam selected;
	public GameObject keyLimit;
	public GameObject key;
	public bool keyFall;
	public bool gunSelected;
	public GameObject inventory;
	public GameObject inventorypopup;
	public Vector3 keyScale = new Vector3(0.15f,0.15f,0.15f);
	public Vector3 reset = new Vector3 (0f, 0f, 0f);

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		if (gunCam.activeSelf == true) {
			shootButton.SetActive(true);
			backButton.SetActive(true);
			crossHair.SetActive(true);

			// The raycast has no length limit; only the direction from the start marker to the end
			// marker matters.
			rayDirection = crossHairRayEnd.transform.position - crossHairRayStart.transform.position; 
			
			Debug.DrawRay(crossHairRayStart.transform.position, rayDirection, Color.black);
			ray = new Ray(crossHairRayStart.transform.position, rayDirection);
			if (Physics.Raycast (ray, out objectHit)){

				canShoot = true;	
				print (objectHit.collider);
				if (shoot == true && canShoot == true && objectHit.collider.name == "key6"){
					keyFall = true;
				}
			}
		} else if (gunCam.activeSelf == false) {
			shootButton.SetActive(false);
			backButton.SetActive(false);
			crossHair.SetActive(false);
		}

		if (keyFall == true) {
			// Each frame covers deltaTime × 3 of the remaining distance. The key snaps once within
			// 0.01, and on arrival its scale and rotation are set and the fall ends.
			key.transform.localPosition = Vector3.Lerp (key.transform.localPosition, keyLimit.transform.localPosition, Time.deltaTime*3f);

			if (Vector3.Distance(key.transform.localPosition, keyLimit.transform.localPosition) < 0.01f){
				key.transform.localPosition = keyLimit.transform.localPosition;
			}

			if (key.transform.localPosition == keyLimit.transform.localPosition){
				key.transform.localScale = keyScale;
				key.transform.localEulerAngles = reset;
				keyFall = false;
				
			}
		}
	}

	public void OnMouseDown (){
		// Ignored while the inventory, its popup, a cutscene or the first-person sword is active.
		if (inventory.activeSelf == false && inventorypopup.activeSelf == false && Cutscenes.cutscene == false && FixSword.fpswordActive == false) {
			mainFP.SetActive(false);
			mainCam.SetActive(false);
			changeCamButton.SetActive(false);
			gunCam.SetActive(true);
			gunSelected = true;
		}
	}

	public void OnBack () {
		if (selected.mainCamOn == true) {
			mainCam.SetActive(true);
		}
		if (selected.fpCamOn == true) {
			mainFP.SetActive(true);
		}
		gunCam.SetActive(false);
		changeCamButton.SetActive(true);
		gunSelected = false;
	}

	public void OnShoot () {
		shoot = true;
	}

	public void OnShootRelease () {
		shoot = false;
	}
}
