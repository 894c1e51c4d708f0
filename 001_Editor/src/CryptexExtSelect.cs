/*
 * Enables its collider only while FirstPersonExterior.cryptex is false. A click sets that flag
 * when no inventory window or cutscene is up and fp is active.
 */
using UnityEngine;

public class CryptexExtSelect : MonoBehaviour
{

	public Collider boxy;
	public GameObject fp;
	public GameObject inventory;
	public GameObject inventorypopup;

	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{

		if (!FirstPersonExterior.cryptex) {
			boxy.enabled = true;
		} else {
			boxy.enabled = false;
		}
	
	
	}

	void OnMouseDown ()
	{

		if (!inventory.activeSelf && !inventorypopup.activeSelf && !Cutscenes.cutscene && fp.activeSelf) {
			FirstPersonExterior.cryptex = true;
		}

	}

}
