/*
 * Opens a puzzle view when the player clicks this object within enable_distance while no
 * inventory, popup or cutscene is showing: it hides fp, shows the puzzle camera and controller,
 * disables its own collider, and registers CloseCutScene with the back button.
 */
using UnityEngine;

public class PuzzleSelectScript : MonoBehaviour
{
	public GameObject inventory,inventorypopup,fp,puzzleCamera;
	public PuzzleController puzzleController;
	public bool isSelected=false;
	public float enable_distance = 20;

	/// <summary>
	/// Unassigned references fall back to the shared DestroyScript instance's objects.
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
		puzzleCamera.gameObject.SetActive(false);
		puzzleController.gameObject.SetActive(false);
	}
	void Update() {
		// Setting isSelected from outside opens the view on the next frame without the distance
		// check; the flag is cleared first so it opens once.
		if (isSelected) {
			isSelected = false;
			EnableCutScene();
		}
	}
    void OnMouseDown() {
        if (!inventory.activeSelf && ! inventorypopup.activeSelf && !Cutscenes.cutscene) {

            Vector3 dis = transform.position - fp.transform.position;
            if (Debug.isDebugBuild) {
                Debug.Log("puzzle distance  " + dis.magnitude);
            }
            if (dis.magnitude < enable_distance) {
                EnableCutScene();
            }
        }
    }
	void EnableCutScene() {
        fp.SetActive(false);
		puzzleCamera.gameObject.SetActive(true);
		collider.enabled = false;
		puzzleController.gameObject.SetActive(true);
        GameSceneUIManager.GetInstance().ShowBackButton(CloseCutScene);
        
    }

	/// <summary>
	/// Only fp, the collider and the camera are restored; the puzzle controller object stays
	/// active.
	/// </summary>
	void CloseCutScene() {
		fp.SetActive(true);
		collider.enabled = true;
		puzzleCamera.gameObject.SetActive(false);
    }
}
