using UnityEngine;

public class UsePopupShutScript : MonoBehaviour {

	public GameObject inventory;
	public GameObject inventorypopup;
	
	public delegate void ClickYesNoDelegate(bool isYes);
    public ClickYesNoDelegate clickyesnodelegate;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
		//disable canvas if either inventory screen or popup has been opened!!!
		if (inventory.activeSelf || inventorypopup.activeSelf) {
		
			gameObject.SetActive(false);
		}
	
	}
	
	internal void RegisterDelegate(ClickYesNoDelegate del)
    {
        // Handlers pile up until the next yes or no, which calls each of them once.
        clickyesnodelegate += del;
    }

    public void ClickYes()
    {
        if (clickyesnodelegate != null) 
	        clickyesnodelegate(true);
	    
	    // Cleared after one answer, so a later answer does not fire these handlers again.
	    clickyesnodelegate = null;
    }

    public void ClickNo()
    {
        if (clickyesnodelegate != null) 
	        clickyesnodelegate(false);
	        
        clickyesnodelegate = null;
    }
}
