using UnityEngine;

public class PoisonWell_Col : MonoBehaviour
{

	public GameObject well;

	public GameObject inventory;
	public GameObject inventorypopup;

	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}

	void OnMouseDown ()
	{
		// One-shot: sets the flag and disables the well collider, so that collider takes no repeat
		// clicks.
		if (!FirstPersonExterior.poisonWell && !inventory.activeSelf && !inventorypopup.activeSelf && !Cutscenes.cutscene) {
			FirstPersonExterior.poisonWell = true;
			well.collider.enabled = false;
		}
	
	

	}
}
