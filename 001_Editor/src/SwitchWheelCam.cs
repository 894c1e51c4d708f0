/*
 * Polls OpenTruthCrypteXShip each frame; when switchCam is raised it swaps the cryptex and player
 * cameras for the wheel camera and its exit button, disables the wheel collider, enables swiping
 * on SelectWheel, then clears the flag so the swap runs once.
 */
using UnityEngine;

public class SwitchWheelCam : MonoBehaviour {

	public GameObject cryptexCam, chpaCam, mainFP;
	public GameObject exitCryptex, wheelCam, exitWheel;
	public OpenTruthCrypteXShip open;
	public GameObject wheel;
	public SelectWheel move;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if (open.switchCam == true) {
			chpaCam.SetActive(false);
			mainFP.SetActive(false);
			cryptexCam.SetActive(false);
			exitCryptex.SetActive(false);
			wheelCam.SetActive(true);
			exitWheel.SetActive(true);
			wheel.collider.enabled = false;
			move.canMove = true;
			open.switchCam = false;
		}
		// Keeps the cryptex exit button hidden while playAnim is set.
		if (open.playAnim == true) {
			exitCryptex.SetActive(false);
		}
	}
}
