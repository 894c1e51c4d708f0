/*
 * Coordinates the coin table puzzle. A click on the closed table asks InventoryManager for a coin
 * and shows the use or no-coin popup; ClickedYes spends the coin and activates the coin object,
 * whose script later sets tableopen1. Clicks on the chair and compass then set tableopen2 and
 * tableopen, and CloseTable resets all three. The first CloseTable also slides the wall, runs a
 * five-second cutscene looking at it, solves the puzzle and shows the gem.
 */
using UnityEngine;

public class TableBehaviour : MonoBehaviour {

    public GameObject invmanager;
    public GameObject usecoinpopup;
    public GameObject nocoinpopup;
    public GameObject coin;
	public GameObject inventory;
	public GameObject inventorypopup;
	
	public bool tableopen1;
	public bool tableopen2;
    public bool tableopen;
	
	public GameObject player;
	
	public GameObject TableAreaSound;
	public GameObject BGSound;
	public SlidingWallScript wall;
	public AudioClip slidewall;
	public GameObject gem;
	
	public static bool tablepuzzleended;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        // The popup hides itself once the player is more than 5 units away.
        if(usecoinpopup.activeSelf && Vector3.Distance(transform.position, player.transform.position) > 5)
            usecoinpopup.SetActive(false);
	}

    void OnMouseDown()
    {
        // Only a fully closed, idle table with no coin showing starts the flow.
        if (!inventory.activeSelf && !inventorypopup.activeSelf && !Cutscenes.cutscene && !tableopen && !tableopen1 && !tableopen2 && !animation.isPlaying && !coin.activeSelf)
        {
            invmanager.GetComponent<InventoryManager>().TestCoinPresence();
            if (InventoryManager.coinpresent)
                usecoinpopup.SetActive(true);
            else
                nocoinpopup.SetActive(true);
        }
    }

	public void OpenTable(){
        coin.SetActive(true);
	}
    
	public void CloseTable(){
        coin.SetActive(false);
	    animation.Play("Close");
		
        tableopen = false;
		tableopen1 = false;
		tableopen2 = false;
		
		AudioInventoryObj.cointable2 = true;

		FirstPersonView.tablecam = false;
		
		// wall.slide stays set, so this reward block runs only on the first close.
		if(!wall.slide){
			wall.slide = true;
			wall.audio.PlayOneShot(slidewall);
			Cutscenes.cutscene = true;
			Cutscenes.cutscenetime = 5;
			Cutscenes.settime = true;
			Cutscenes.lookobject = wall.gameObject;
			
			tablepuzzleended = true;
			AmbienceManager.GetInstance().ChangeTunnelLeverTriggerAmbience(false);
			
			
			if(GetComponent<PuzzleElementController>() != null)
				GetComponent<PuzzleElementController>().SolvePuzzle();
			gem.SetActive(true);
		}
	}
	
	public void ClickedYes()
	{
		invmanager.GetComponent<InventoryManager>().UseCoin();
		OpenTable();
        usecoinpopup.SetActive(false);
		FirstPersonView.tablecam = true;
		AudioInventoryObj.cointable1 = true;
	}
	
	public void ClickedNo()
	{
		usecoinpopup.SetActive(false);
	}
}
