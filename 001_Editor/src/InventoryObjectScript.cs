/*
 * Handles clicks on a pickable scene object. Start fills any unset scene references from the
 * DestroyScript instance. On mouse down, if neither inventory panel is open and neither aim camera
 * is on, the object sets InventoryManager.openpopup and records its name. It then raises a flag on
 * InventoryManager and usually a sound flag on AudioInventoryObj, chosen by its name. The object
 * hides itself unless it is the Book or a branch cleared openpopup. The Book instead arms a
 * mouse-swipe check in Update. The static pickkey flags and scrollbool are shared by every
 * instance.
 */
using UnityEngine;

/// <summary>
/// Item insterts into inventory, shows popup and rotate animation of items
/// </summary>
public class InventoryObjectScript : MonoBehaviour {
	
    public GameObject inventorypopup;
    public GameObject inventory;
    /// <summary>
    /// When set on an object named key1 or key2, a click raises both pickkey flags before the name
    /// branches run, so that key takes the registering path instead of staying in the scene.
    /// </summary>
    public bool isPickKey = false;
    /// <summary>
    /// Latches after the Book animation starts so the swipe check in Update plays it only once.
    /// </summary>
    bool booked = false;
    /// <summary>
    /// Set only by the Book branch, and only after scare3Trigger.didcollide is true.
    /// </summary>
    bool clicked = false;
	Vector3 initialrot;
    
	/// <summary>
	/// Static, so these flags are shared across all instances; Start of any instance clears
	/// pickkey1 and pickkey2 again.
	/// </summary>
	public static bool pickkey1 = false; 
	public static bool pickkey2 = false;
	/// <summary>
	/// Raised by both the scroll and the BeachScroll branches; nothing in this class clears it.
	/// </summary>
	public static bool scrollbool = false;
	
	public InventoryManager invm;

    /// <summary>
    /// Inspector references win; the DestroyScript singleton is only a fallback for fields left
    /// null, such as on spawned copies.
    /// </summary>
    void Start() {	
		if(inventorypopup == null) 
		{
			inventorypopup = DestroyScript.GetInstance().inventorypopup;
		}
		
		if(inventory == null)
		{
			inventory = DestroyScript.GetInstance().inventory;
		}
		
		if(invm == null)
		{
			invm = DestroyScript.GetInstance().GetComponent<InventoryManager>();
		}
		
		initialrot = transform.eulerAngles;	     
	  	// Because every instance runs this, an object that starts later wipes key flags raised by
	  	// earlier clicks.
	  	pickkey1 = false; 
		pickkey2 = false;
    }
	
	void Update() {
		// A Mouse X reading below -0.5 is a leftward mouse move during this frame, so the Book
		// opens on a swipe after its click, not on the click itself.
		if(clicked && !booked && (Input.GetAxis("Mouse X") < (-0.5f)))
		{
			animation.Play("Take 001");
			AudioInventoryObj.wellTwo = true;
			booked = true;
		}
	}
	
	/// <summary>
    /// Called on mouse down
    /// </summary>
    void OnMouseDown() {
		if (isPickKey) {
			// Both flags are raised together, so picking either key unlocks the pick path for both
			// keys.
			if (name == "key1" || name == "key2") {
				pickkey1 = true;
				pickkey2 = true;
			}
		}
		
		Debug.Log("FirstPersonView.switchaimcam " + FirstPersonView.switchaimcam + " " + "FirstPersonView.switchaim2cam " + FirstPersonView.switchaim2cam);
        // All four conditions must hold; with a panel already open or an aim camera active, the
        // click does nothing beyond the pickkey step above.
        if(!inventory.activeSelf && !inventorypopup.activeSelf 
			&& !FirstPersonView.switchaimcam && !FirstPersonView.switchaim2cam){
			Debug.Log("OnMouseDown - this.name " + this.name);
            // Raised first so each branch can clear it to keep the object in the scene; the hide
            // step at the end reads the final value.
            InventoryManager.openpopup = true;	
			if(Debug.isDebugBuild) {
				Debug.Log("InventoryManager.openpopup " + InventoryManager.openpopup 
					+ " pickkey1 " + pickkey1
					+ " pickkey2 " + pickkey2);
			}
            InventoryManager.objname = this.name;
            
            if (this.name == "coin") {
                InventoryManager.coinselected = true;
				AudioInventoryObj.coin = true;
            }
            else if (this.name == "Letter") {
                InventoryManager.letterselected = true;
				AudioInventoryObj.letter = true;
            }
            else if (this.name == "Arrow1") {
                InventoryManager.arrowselected = true;	
            }
            else if (this.name == "Book")
            {
                // Until the scare trigger has fired, the Book click changes nothing here except
                // leaving openpopup raised; the Book is never hidden by this method.
                if (scare3Trigger.didcollide == true) 
				{
					clicked = true;
					InventoryManager.openpopup = false;
				}
            }
            else if (this.name == "scroll") {
                scrollbool = true;	
                InventoryManager.scrollselected = true;
				AudioInventoryObj.scrollletter = true;
            }
            else if (this.name == "coin2") {
                InventoryManager.coin2selected = true;
				AudioInventoryObj.coin = true;
            }
            else if (this.name == "coin3") {
                InventoryManager.coin3selected = true;
				AudioInventoryObj.coin = true;
            }
            else if (this.name == "coin4") {
                InventoryManager.coin4selected = true;
				AudioInventoryObj.coin = true;
            }
            else if (this.name == "coin5") {
                InventoryManager.coin5selected = true;
				AudioInventoryObj.coin = true;
            }
            else if (this.name == "coin6") {
                InventoryManager.coin6selected = true;
				AudioInventoryObj.coin = true;
            }
            else if (this.name == "coin7") {
                InventoryManager.coin7selected = true;
				AudioInventoryObj.coin = true;
            }
            else if (this.name == "AWL") {
                InventoryManager.screwdriverselected = true;
				AudioInventoryObj.awl = true;
            }
             else if (this.name == "PickLock2") {
                InventoryManager.PickLock2selected = true;
				AudioInventoryObj.awl = true;
            }
             else if (this.name == "PickLock3") {
                InventoryManager.PickLock3selected = true;
				AudioInventoryObj.awl = true;
            }
            else if (this.name == "compass") {
                InventoryManager.compassselected = true;
				AudioInventoryObj.compass = true;
            }
            else if (this.name == "Magnifying") {
                InventoryManager.mglassselected = true;
            }

            else if (this.name == "key1") {
                InventoryManager.key1selected = true;
				AudioInventoryObj.wrestlingkey = true;
				// Without the pick flag, key1selected and the sound are still raised, but
				// openpopup is cleared, so the key is not hidden.
				if(!pickkey1)
				{
					if(Debug.isDebugBuild)
					{
					    Debug.Log("pickkey1 " + pickkey1);
					}
					InventoryManager.openpopup = false;
				}
				else
				{
					// With the pick flag, an optional ItemKeepDropScript on the same object is
					// asked to register its delegate; keys without one skip this.
					ItemKeepDropScript it = GetComponent<ItemKeepDropScript>();
					if(it != null)
					{
						it.RegisterDelegate();
					}
				}
            }
			
			else if (this.name == "key2") {
                InventoryManager.key2selected = true;
				AudioInventoryObj.wrestlingkey = true;
				// Same rule as key1: the pick flag decides whether the key is hidden or stays in
				// place.
				if(!pickkey2)
				{
					if(Debug.isDebugBuild)
					{
						Debug.Log("pickkey2 " + pickkey2);
					}
					InventoryManager.openpopup = false;
				}
				else
				{
					ItemKeepDropScript it = GetComponent<ItemKeepDropScript>();
					if(it != null)
					{
						it.RegisterDelegate();
					}
				}
            }

            else if (this.name == "key_chest3d") {
                InventoryManager.key3selected = true;
				AudioInventoryObj.wrestlingkey = true;
            }
            else if (this.name == "key_chestll") {
                InventoryManager.key4selected = true;
				AudioInventoryObj.wrestlingkey = true;
            }
            else if (this.name == "Axe") {
                InventoryManager.axeselected = true;
				AudioInventoryObj.axe = true;
            }
            else if (this.name == "locket") {
                InventoryManager.locketselected = true;
				AudioInventoryObj.necklace = true;
            }
            else if (this.name == "letter2") {
                InventoryManager.letter2selected = true;
				AudioInventoryObj.letter2 = true;
            }
            else if (this.name == "sheckle") {
                InventoryManager.sheckleselected = true;
				AudioInventoryObj.skullTemplar = true;
            }
            else if (this.name == "sealtemplar") {
                InventoryManager.sealtemplarselected = true;
				AudioInventoryObj.sealtemplar = true;
            }
            else if (this.name == "TwoParts") {
                InventoryManager.twopartsselected = true;
				AudioInventoryObj.wellTwo = true;
            }
            else if (this.name == "coin8") {
                InventoryManager.coin8selected = true;
				AudioInventoryObj.coin = true;
            }
            else if (this.name == "coin9") {
                InventoryManager.coin9selected = true;
				AudioInventoryObj.coin = true;
            }
            else if (this.name == "coin10") {
                InventoryManager.coin10selected = true;
				AudioInventoryObj.coin = true;
            }
            else if (this.name == "coin11") {
                InventoryManager.coin11selected = true;
				AudioInventoryObj.coin = true;
            }
            else if (this.name == "key5") {
                InventoryManager.key5selected = true;
				AudioInventoryObj.wrestlingkey = true;
            }
            else if (this.name == "coin12") {
                InventoryManager.coin12selected = true;
				AudioInventoryObj.coin = true;
            }
			else if (this.name == "Sword") {
                InventoryManager.swordselected = true;
            }
			else if (this.name == "beacharrow") {
                InventoryManager.beacharrowselected = true;
            }
            else if (this.name == "key6") {
                InventoryManager.key6selected = true;
				AudioInventoryObj.wrestlingkey = true;
            }
            else if (this.name == "coin13") {
                InventoryManager.coin13selected = true;
				AudioInventoryObj.coin = true;
            }
            else if (this.name == "coin14") {
                InventoryManager.coin14selected = true;
				AudioInventoryObj.coin = true;
            }
            else if (this.name == "BeachScroll") {
                scrollbool = true;
                InventoryManager.BeachScrollselected = true;
				AudioInventoryObj.letter2 = true;
            }
            else if (this.name == "key7") {
                InventoryManager.key7selected = true;
				AudioInventoryObj.wrestlingkey = true;
            }
            else if (this.name == "key8") {
                InventoryManager.key8selected = true;
				AudioInventoryObj.wrestlingkey = true;
            }
            else if (this.name == "key9") {
                InventoryManager.key9selected = true;
				AudioInventoryObj.wrestlingkey = true;
            }
			else if(this.name == "gemstone" || this.name == "gemstone(Clone)") {
				invm.gemstone = this.gameObject;
				AudioInventoryObj.dmond = true;
			}
			
			// Runs after the branch chain. Any name with no branch above still hides, because
			// openpopup stays true for it.
			if(this.name != "Book") {
	            if (InventoryManager.openpopup) this.gameObject.SetActive(false);
			}
        }
    }
	
	/// <summary>
	/// Any contact other than the player "FP" freezes non-key items in place; Axe, gemstone and
	/// Sword stay dynamic.
	/// </summary>
	void OnCollisionEnter(Collision col) {
		// Order matters: the tag rule freezes every non-key item first, then the three name checks
		// undo it for Axe, gemstone and Sword.
		if(col.collider.name != "FP") {
			if(this.tag != "key") {
				rigidbody.isKinematic = true;
			}
			if (this.name == "Axe") {
				rigidbody.isKinematic = false;
			}
			if(this.name == "gemstone") {
				rigidbody.isKinematic = false;
			}
			if(this.name == "Sword") {
				rigidbody.isKinematic = false;
			}
		}
	}
}
