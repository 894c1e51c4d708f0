using UnityEngine;

/// <summary>
/// Behaviour of Gemstone object
/// </summary>
public class InventoryObjectScriptGemstone : MonoBehaviour {
    public GameObject inventorypopup;
    public GameObject inventory;
    bool clicked = false;
    float clicktime = 0.0f;
    Vector3 initialpos;//place where Gemstone pops up
    Vector3 changepos;
	public InventoryManager invm;//invenory manager
	public float risespeed;//speed of which Gemstone will go up
	public bool diamondsound;//whether the rise sound has been triggered

    void Start() {
		
		diamondsound = false;		
    }

    void Update() {
		if(clicked) {
	       // clicktime is set half a second ahead, so the rise lasts about 3.5 s after the click.
	       if (Time.time - clicktime < 3.0f) {//rise the Gemstone up static height and animate at rotation
		        changepos = this.transform.position;
		        changepos.y += Time.deltaTime * risespeed;
		        this.transform.position = changepos;
		        this.transform.Rotate(0.0f, Time.deltaTime * 100.0f, 0.0f);
		                
				if(!diamondsound){
					AudioInventoryObj.dmondgoup = true;
					diamondsound = true;
		        }
		        
	        }
	        else {//after height reached - normal action of adding item in inventory
				// The gem returns to where it was clicked before going into the inventory, so a
				// cancelled popup leaves it at its start.
				clicked = false;
	        	this.transform.position = initialpos;	
				// If the inventory or an aim camera is open when the rise ends, the gem stays in
				// the scene and can be clicked again.
				if(!inventory.activeSelf && !inventorypopup.activeSelf 
					&& !FirstPersonView.switchaimcam && !FirstPersonView.switchaim2cam){
		            InventoryManager.openpopup = true;
		            InventoryManager.objname = name;       
		            if(name == "gemstone" || name == "gemstone(Clone)"){
		                invm.gemstone = this.gameObject;
						AudioInventoryObj.dmond = true;
		            }
		            
		            if (InventoryManager.openpopup) this.gameObject.SetActive(false);
	            }
	        }
		}
    }
	
	/// <summary>
    /// Called on mouse down
    /// </summary>
    void OnMouseDown() {
        if (!inventory.activeSelf && 
			!inventorypopup.activeSelf && 
			!FirstPersonView.switchaimcam && 
			!FirstPersonView.switchaim2cam &&
			!clicked) {
			// Made kinematic so physics does not pull the gem down while it rises.
			if(!rigidbody.isKinematic){
				rigidbody.isKinematic = true;	
			}			
            clicked = true;
            clicktime = Time.time + 0.5f;
			AudioInventoryObj.diamondclick = true;
            initialpos = this.transform.position;  
			this.transform.rotation = Quaternion.identity;
        }
    }
	
	void OnCollisionEnter(Collision col) {
		if(col.collider.name != "FP") {
			if(name == "gemstone" || name == "gemstone(Clone)") {
				rigidbody.isKinematic = false;	
			}
		}
	}
}
