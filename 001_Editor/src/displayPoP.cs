/*
 * A click while FirstPersonExterior.laser1 is set queues one inventory coin check. The next Update
 * runs that check, opens the insert popup or the no-coin popup, and clears the request.
 */
using UnityEngine;

public class displayPoP : MonoBehaviour {
	
	public bool showPopup;
	
	public GameObject popUp;
	public GameObject nopopUp;
	
	public InventoryManager invm;
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
		if (showPopup) {
			invm.TestCoinPresence ();
			if(InventoryManager.coinpresent){
				popUp.SetActive (true);
			}else{
				nopopUp.SetActive(true);
			}
			showPopup =false;
		}
	}
	
	
	
	public void OnMouseDown(){
		if(FirstPersonExterior.laser1){
			showPopup = true;
		}
	}



}
