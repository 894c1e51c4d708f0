/*
 * A click is accepted only once FirstPersonExterior.laser1 is set and PlayAnimation has set
 * mainAnim. It queues a check, and the next Update asks the inventory for a key, shows either the
 * insert popup or the no-key popup, and clears the request.
 */
using UnityEngine;

public class displayKeyPoP : MonoBehaviour {

	public bool showPopup;

	public GameObject popUp;

	public PlayAnimation showKey;
	public InventoryManager invm;

	public GameObject nopopUp;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

				if (showPopup) {
				invm.TestKeyPresence ();
				if(InventoryManager.keypresent){
						popUp.SetActive (true);
						}else{
							nopopUp.SetActive(true);
						}
			showPopup =false;
						}
		}



	public void OnMouseDown(){
		if(FirstPersonExterior.laser1 && showKey.mainAnim){
						showPopup = true;
				}
	}

}
