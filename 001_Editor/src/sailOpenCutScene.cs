/*
 * Plays a short ship cutscene each time a sail chest is opened. It watches the canOpen flags of
 * two OpenSail components. When only one chest is open, the camera looks at the other chest for 4
 * seconds. When both are open, it looks at the sail for 5 seconds and shows a popup that OnOK
 * closes.
 */
using UnityEngine;

public class sailOpenCutScene : MonoBehaviour 
{

	public GameObject sailChest1;

	public GameObject sailChest2;

	public GameObject sail;

	public OpenSail canOpen1;

	public OpenSail canOpen2;

	public GameObject sailPopUp;

	public bool play1;

	public bool play2;

	public bool play3;
	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
		// The play1, play2 and play3 flags make each cutscene play at most once. After one chest,
		// opening the second falls through to the both-open branch.
		if(canOpen1.canOpen && !canOpen2.canOpen && !play1)
		{
			shipCutScene.lookobject = sailChest2.gameObject;
			shipCutScene.cutscene = true;
			shipCutScene.cutscenetime = 4.0f;
			shipCutScene.settime = true;

			play1 = true;
		}
		else if(!canOpen1.canOpen && canOpen2.canOpen && !play2)
		{
			shipCutScene.lookobject = sailChest1.gameObject;
			shipCutScene.cutscene = true;
			shipCutScene.cutscenetime = 4.0f;
			shipCutScene.settime = true;

			play2 = true;
		}
		else if(canOpen1.canOpen && canOpen2.canOpen && !play3)
		{
			shipCutScene.lookobject = sail.gameObject;
			shipCutScene.cutscene = true;
			shipCutScene.cutscenetime = 5.0f;
			shipCutScene.settime = true;

			sailPopUp.SetActive(true);

			play3 = true;
		}

	}

	public void OnOK()
	{
		sailPopUp.SetActive(false);
	}

}
