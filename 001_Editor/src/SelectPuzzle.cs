/*
 * A click switches into the cryptex close-up unless an inventory window, a cutscene or the
 * first-person sword is active. Both exploration cameras, the cube collider and the camera
 * switcher go off, and the cryptex camera and exit button come on; CryptexExit reverses this.
 */
using UnityEngine;

public class SelectPuzzle : MonoBehaviour
{

	public GameObject chpaCam;
	public GameObject mainFP;
	public GameObject cryptexCam;
	public GameObject cubeCollider;
	public GameObject Button;
	public GameObject changeCam;
	public bool cryptexSelected;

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

	public void OnMouseDown ()
	{

		if (!inventory.activeSelf && !inventorypopup.activeSelf && !Cutscenes.cutscene && !FixSword.fpswordActive) {

		mainFP.SetActive (false);
		chpaCam.SetActive (false);
		cryptexCam.SetActive(true);
		Button.SetActive (true);
		cubeCollider.SetActive (false);
		changeCam.SetActive (false);
		print ("Collide");
		cryptexSelected = true;
		}
	}
}
