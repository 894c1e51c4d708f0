/*
 * Back-button handlers for the beach close-up views. Each Shut method clears a FirstPersonBeach
 * static view flag and, in most cases, re-enables the collider used to enter that view again. Most
 * of them act only while the inventory popup is hidden. While this button is enabled it keeps arr
 * hidden, and ShutButton swaps the two back.
 */
using UnityEngine;

public class BackButtonBeach : MonoBehaviour {

	public GameObject arr, invpopup;
	public Collider arcadiacol, secretarycol, railcol, barrelGunCol, BottleCol;

    public GameObject completeGun;

	void OnEnable () {
		arr.SetActive (false);
	}

	void Update () {
		// Re-hides arr every frame while this button is enabled, so arr cannot show at the same
		// time as the button.
		if (arr.activeSelf == true) {
			arr.SetActive (false);
		}
	}

	public void ShutArcadiaCam () {
		if (FirstPersonBeach.arcadia == true && invpopup.activeSelf == false) {
			FirstPersonBeach.arcadia = false;
			arcadiacol.enabled = true;
		}

	}

	public void ShutSecretaryCam () {
		if (FirstPersonBeach.secretary == true && invpopup.activeSelf == false && completeGun.activeSelf == false) {
			FirstPersonBeach.secretary = false;
			secretarycol.enabled = true;
		}
        else if (FirstPersonBeach.secretary == true && invpopup.activeSelf == false && completeGun.activeSelf == true)
        {
            FirstPersonBeach.secretary = false;
            secretarycol.enabled = false;
            barrelGunCol.enabled = true;
        }
	}

    public void ShutBarrelGun()
    {
        if (FirstPersonBeach.barrelGun == true && invpopup.activeSelf == false)
        {
            FirstPersonBeach.barrelGun = false;
            barrelGunCol.enabled = true;

        }
    }

	public void RailSequenceShut(){
		// Unlike the other handlers, this one ignores the inventory popup state.
		if (FirstPersonBeach.railsequence == true) {
			FirstPersonBeach.railsequence = false;
			railcol.enabled = true;
		}
	}

	public void ShutButton () {
		if (invpopup.activeSelf == false) {
			gameObject.SetActive (false);
			arr.SetActive (true);
		}
	}

	public void ShutObelixCam () {
		// Clears only the flag; no collider is re-enabled for this view.
		if (FirstPersonBeach.Obelix == true && invpopup.activeSelf == false) {
			FirstPersonBeach.Obelix = false;
		}
	}

	public void ShutBottleCam () {
		if (FirstPersonBeach.Bottle == true && invpopup.activeSelf == false) {
			FirstPersonBeach.Bottle = false;
			BottleCol.enabled = true;
		}
	}
}
