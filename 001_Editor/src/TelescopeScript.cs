/*
 * Clicking this object while no inventory, popup or cutscene is open switches to the telescope
 * camera, sets SwitchTelescopeView.telcam so rotation input is applied, hides fp, and registers
 * CloseTelescope with the back button, which reverses these steps.
 */
using UnityEngine;

public class TelescopeScript : MonoBehaviour
{
	public GameObject inventory,inventorypopup,fp;
	public Camera telecam;

	/// <summary>
	/// Unassigned references fall back to DestroyScript's shared objects.
	/// </summary>
	void Start() {
		if (inventorypopup == null) {
			inventorypopup = DestroyScript.GetInstance().inventorypopup;
		} 
		
		if (inventory == null) {
			inventory = DestroyScript.GetInstance().inventory;
		} 
		
		if (fp == null) {
			fp = DestroyScript.GetInstance().fp;
		} 
	}
	void Update() {
	}
    void OnMouseDown() {
        if (!inventory.activeSelf && ! inventorypopup.activeSelf && !Cutscenes.cutscene) {
            telecam.gameObject.SetActive(true);
            SwitchTelescopeView.telcam = true;
            fp.SetActive(false);
            GameSceneUIManager.GetInstance().ShowBackButton(CloseTelescope);

        }
    }

	void CloseTelescope() {
		fp.SetActive(true);
		telecam.gameObject.SetActive(false);
		SwitchTelescopeView.telcam = false;
	}
}
