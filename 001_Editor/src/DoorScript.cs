/*
 * Locks a door behind a key held in the inventory. A click within 4.5 units, while the door is
 * closed and the key object is hidden, asks InventoryManager about the key. It then shows either a
 * use-key popup that reports back through ResultFunc or a no-key popup. Confirming spends the key
 * and starts the keyhole unlock. Update turns the door 10 degrees per second for 7 seconds after
 * hittime while open is true, and Start fills any missing references from the UI Root and the
 * DestroyScript instance.
 */
using UnityEngine;

public class DoorScript : MonoBehaviour {

    public float hittime;
    public bool open;
    /// <summary>
    /// Object holding InventoryManager; if unset it defaults to the DestroyScript object.
    /// </summary>
    public GameObject invmanager;

    //Popups
    public GameObject usekeypopup;
    public GameObject nokeypopup;

    public GameObject keyhole;
    public GameObject key;
    public GameObject cam;
    private Vector3 angles;
    /// <summary>
    /// When set, OnMouseDown returns at once and the door ignores clicks.
    /// </summary>
    public bool nonfunctional;

    void  Start (){
        open=false;
        if (invmanager == null)
        {
            invmanager=DestroyScript.GetInstance().gameObject;
        }

        //Initialize Popups
       if (usekeypopup == null)
        {
            var root = GameObject.Find("/UI Root");
            if(root != null)
            {
                // Transform.Find returns null for a child that is not there, so a missing popup
                // name throws on .gameObject.
                usekeypopup = root.transform.Find("CustomUsekeyPopupDoor").gameObject;
            }
            else
            {
                Debug.LogError("Cannot Find the UI Root");
            }
        }

        if (nokeypopup == null)
        {
            var root = GameObject.Find("/UI Root");
            if (root != null)
            {
                nokeypopup = root.transform.Find("NoKeyPopup").gameObject;
            }
            else
            {
                Debug.LogError("Cannot Find the UI Root");
            }
        }


        if(cam ==null)
        {
            // This camera's position is used for the 4.5-unit distance check; it defaults to
            // InventoryManager's fpcam.
            cam = DestroyScript.GetInstance().GetComponent<InventoryManager>().fpcam;
        }
    }

    void  Update (){
        if (open == true)
        {
            if (Time.time - hittime < 7.0f)
            {
                angles = transform.eulerAngles;
                angles.y = angles.y + 10.0f*Time.deltaTime;
                transform.rotation = Quaternion.Euler(angles);
            }
        }
    }

    void  OnMouseDown()
    {
        //Not Functional,return
        if(nonfunctional==true)
        {
            return ;
        }

        if(Debug.isDebugBuild)
        {
            Debug.Log("Vector3.Distance (transform.position, cam.transform.position) " + Vector3.Distance (transform.position, cam.transform.position));
        }

			if (!open && !key.activeSelf && Vector3.Distance (transform.position, cam.transform.position) < 4.5f) {
				invmanager.GetComponent<InventoryManager> ().TestKeyPresence ();
				if (InventoryManager.keypresent == true) {
					if(Debug.isDebugBuild)
					{
						Debug.Log("usekeypopup show" );
					}
					// The callback is registered on the shared popup before it is shown, so the
					// player's answer reaches this door's ResultFunc.
					usekeypopup.GetComponent<UsePopupShutScript>().RegisterDelegate (this.ResultFunc);
					usekeypopup.SetActive(true);
				} else {
					nokeypopup.SetActive (true);
				}
			}
    }

    private void ResultFunc(bool isYes)
    {
        if(isYes == true)
        {
            this.ClickedYes();
        }
        else
        {
            this.ClickedNo();
        }

    }


    /// <summary>
    /// Spends the key, marks the keyhole unlocked with the current time as its start, hides the
    /// popup and raises two audio flags.
    /// </summary>
    public void  ClickedYes (){
        invmanager.GetComponent<InventoryManager>().UseKey();
        keyhole.GetComponent<KeyHoleBehaviour>().unlock=true;
        keyhole.GetComponent<KeyHoleBehaviour>().starttime = Time.time;
        usekeypopup.SetActive(false);
        AudioInventoryObj.unlockdoor =true;
        AudioInventoryObj.putkey =true;
    }

    public void  ClickedNo (){
        usekeypopup.SetActive(false);
    }

}
