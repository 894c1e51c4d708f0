/*
 * Back-button handlers for the exterior close-up views. Each Shut method clears a
 * FirstPersonExterior static view flag, but only while the inventory popup is hidden. Just the
 * poison-well and IQ-box handlers re-enable a collider, and the first laser handler also turns off
 * two lights. While this button is enabled it keeps arr hidden; ShutButton hides the button and
 * shows arr.
 */
using UnityEngine;

public class BackButtonExt : MonoBehaviour {

	public Collider col, iqboxCol;
	public GameObject arr, invpopup, Light1, Light2;

	void OnEnable () {
		arr.SetActive (false);
	}

	void Update () {
		// Re-hides arr every frame while this button is enabled.
		if (arr.activeSelf == true) {
			arr.SetActive (false);
		}
	}

	public void ShutSkullCam () {
		// Clears only the flag; no collider is re-enabled here, unlike the poison-well and IQ-box
		// handlers.
		if (FirstPersonExterior.skullbox == true && invpopup.activeSelf == false) {
			FirstPersonExterior.skullbox = false;
		}
	}

	public void ShutTreasureCam () {
		if (FirstPersonExterior.treasurebox == true && invpopup.activeSelf == false) {
			FirstPersonExterior.treasurebox = false;
		}
	}

	public void ShutCryptexCam () {
		if (FirstPersonExterior.cryptex == true && invpopup.activeSelf == false) {
			FirstPersonExterior.cryptex = false;
		}
	}

	public void ShutPosionWellCam () {
		if (FirstPersonExterior.poisonWell == true && invpopup.activeSelf == false) {
			FirstPersonExterior.poisonWell = false;
			col.enabled = true;
		}
	}

	public void ShutLaser1Cam () {
		if (FirstPersonExterior.laser1 == true && invpopup.activeSelf == false) {
			// Both lights go off before the flag is cleared, and only when leaving the first laser
			// view.
			Light1.SetActive (false);
			Light2.SetActive (false);
			FirstPersonExterior.laser1 = false;
		}
	}

	public void ShutLaser2Cam () {
		if (FirstPersonExterior.laser2 == true && invpopup.activeSelf == false) {
			FirstPersonExterior.laser2 = false;
		}
	}

	public void ShutLaser3Cam () {
		if (FirstPersonExterior.laser3 == true && invpopup.activeSelf == false) {
			FirstPersonExterior.laser3 = false;
		}
	}

	public void ShutLaser4Cam () {
		if (FirstPersonExterior.laser4 == true && invpopup.activeSelf == false) {
			FirstPersonExterior.laser4 = false;
		}
	}

	public void ShutMiniCastleCam () {
		if (FirstPersonExterior.miniCastle == true && invpopup.activeSelf == false) {
			FirstPersonExterior.miniCastle = false;
		}
	}

	public void shutStoneCam () {
		if (FirstPersonExterior.stone == true && invpopup.activeSelf == false) {
			FirstPersonExterior.stone = false;
		}
	}

	public void shutIQCam () {
		// The IQ-box collider is re-enabled so the box can be selected again.
		if (FirstPersonExterior.iqboxcam2 == true && invpopup.activeSelf == false) {
			FirstPersonExterior.iqboxcam2 = false;
			iqboxCol.enabled = true;
		}
	}
	public void ShutButton () {
		// Does nothing while the inventory popup is open, so the button stays up until the popup
		// closes.
		if (invpopup.activeSelf == false) {
			gameObject.SetActive (false);
			arr.SetActive (true);
		}
	}
}
