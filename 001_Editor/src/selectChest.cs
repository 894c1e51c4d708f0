/*
 * A click switches from the trolley and first-person cameras to the cave camera, enables the
 * chest's open collider and sets railChest. Update keeps back hidden while the cave camera is
 * active.
 */
using UnityEngine;

public class selectChest : MonoBehaviour {

	public GameObject trolleyCam;
	public GameObject caveCam;
	public GameObject fpCam;
	public GameObject openCollider;
	public bool railChest;

	public GameObject back;

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		if(caveCam.activeSelf)
		{
			back.SetActive(false);
		}
	}

	public void OnMouseDown()
	{
		trolleyCam.SetActive(false);
		caveCam.SetActive(true);
		fpCam.SetActive(false);
		openCollider.collider.enabled = true;
		railChest = true;
	}
}
