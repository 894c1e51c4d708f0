/*
 * Clicking starts the keyhole scare, but only while neither inventory view is open and no cutscene
 * runs. It enables the scare camera, shows the girl, disables the first box collider found on this
 * object or its children, and sets the scare-door flag.
 */
using UnityEngine;

public class ScareItem14TriggerEnter : MonoBehaviour {

	public Camera ScareItem14Camera;

	public GameObject ScareItem14Girl;

	public GameObject FPlayer;

	public GameObject inventory;

	public GameObject inventorypopup;

	void OnMouseDown()
	{
		if (!inventory.activeSelf && !inventorypopup.activeSelf && !Cutscenes.cutscene) {
			ScareItem14Camera.enabled = true;
			ScareItem14Girl.SetActive (true);
			gameObject.GetComponentInChildren<BoxCollider> ().enabled = false;
			FirstPersonView.scaredoorsequence = true;
		}
	}
}
