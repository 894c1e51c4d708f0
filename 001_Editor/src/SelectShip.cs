/*
 * Moves the player from the beach into the ship. Update enables the ship-entry collider only while
 * the beach first-person object is active. When the player named "FP" touches it with no
 * inventory, popup, cutscene or sword view open, OnTriggerEnter moves the main camera and the ship
 * walk camera to their entry markers. It then sets the shipSequence and enterShip flags and hides
 * the beach player and its movement controls.
 */
using UnityEngine;

public class SelectShip : MonoBehaviour {
    
    public GameObject beachFP;

    public GameObject mainCam;

    public GameObject changeCam; 

    public GameObject ShipFpWalkCam; 

    public bool enterShip;
    
    public GameObject Darrow;

    public GameObject FArrow;

    public GameObject holder;

    public GameObject mover;

    public GameObject Larrow;

    public GameObject Rarrow;

    public GameObject invArrow;

    public Collider ShipEnterCol;

    public GameObject inventory;

    public GameObject inventorypopup;

    public GameObject ShipEnterFP;

    public GameObject ShipEnterFPWalkCam;

	// Use this for initialization
	void Start () {

        
	}
	
	// Update is called once per frame
	void Update ()
    {
        // The collider tracks beachFP every frame, so the ship cannot be entered unless the beach
        // view is active.
        if(beachFP.activeSelf)
        {
            ShipEnterCol.enabled = true;
        }
        else if(!beachFP.activeSelf)
        {
            ShipEnterCol.enabled = false;
        }   
	}

    void OnTriggerEnter(Collider Player)
    {
        if(Debug.isDebugBuild)
        {
            Debug.Log("PlayerCollidedEnterShipNow");
        }
        
        // All five conditions must hold. A touch during a cutscene or while the inventory is open
        // is ignored, and the player has to re-enter the trigger to try again.
        if (Player.name == "FP" && inventory.activeSelf == false && inventorypopup.activeSelf == false && Cutscenes.cutscene == false && FixSword.fpswordActive == false)
        {
            // Both camera poses are copied before the cameras are switched, so the main camera
            // becomes active already placed at ShipEnterFP.
            mainCam.transform.position = ShipEnterFP.transform.position;

            mainCam.transform.rotation = ShipEnterFP.transform.rotation;

            ShipFpWalkCam.transform.position = ShipEnterFPWalkCam.transform.position;

            ShipFpWalkCam.transform.rotation = ShipEnterFPWalkCam.transform.rotation;

            // This static flag is shared with FirstPersonBeach so that code can react to the move
            // into the ship.
            FirstPersonBeach.shipSequence = true;
            enterShip = true;
            mainCam.SetActive(true);
            beachFP.SetActive(false);
            Darrow.SetActive(false);
            FArrow.SetActive(false);
            Larrow.SetActive(false);
            Rarrow.SetActive(false);


            holder.SetActive(false);
            mover.SetActive(false);
        }
    }
}
