/*
 * Leaves the cryptex close-up. It restores whichever exploration camera SwitchCam marks as on,
 * hides the cryptex camera and button, re-enables the cube and camera switcher, and clears
 * SelectPuzzle.cryptexSelected.
 */
using UnityEngine;

public class CryptexExit : MonoBehaviour
{

	public GameObject chpaCam;
	public GameObject mainFP;
	public GameObject cryptexCam;
	public GameObject cube;
	public GameObject button;
	public GameObject changeCam;
	public SwitchCam selected;
	public SelectPuzzle cryptex;
	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}

	public void ExitCrypteX ()
	{
		if (selected.mainCamOn) {
			chpaCam.SetActive (true);
		}
		if (selected.fpCamOn) {
			mainFP.SetActive (true);
		}

		cryptexCam.SetActive (false);
		cube.SetActive (true);
		button.SetActive (false);
		changeCam.SetActive (true);
		print ("Collide Exit");
		cryptex.cryptexSelected = false;
	}
}
