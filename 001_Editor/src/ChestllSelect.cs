/*
 * Lets the player open a chest with a key or an awl. A click shows the key, no-key or awl popup,
 * and the popup buttons open the chest and switch to the chestll camera. Update swings the lid
 * open with a decaying speed while easing two camera pivots. Opening disables col and box and
 * enables loc and knt.
 */
using UnityEngine;

public class ChestllSelect : MonoBehaviour {

	public Collider col;
	public Collider loc;
	public Collider knt;
	public Collider box;
	
	public GameObject invmanager;
	
	public GameObject usekeypopup;
	public GameObject useawlpopup;
	public GameObject nokeypopup;
	
	public GameObject lid;
	public GameObject key;
	
	public GameObject fpawl;
	public GameObject cawl;
	
	public Transform hrotate;
	public Transform vrotate;
	public Transform hrotated;
	public Transform vrotated;
	
	public GameObject inventory;
	public GameObject inventorypopup;
	public GameObject plpopup;
	
	public GameObject player;
	
	bool notplayed;
	bool chestopen ;
	float rotatespeed;
	
	int random;
	
	// Use this for initialization
	void Start () {
		
		notplayed = true;		
		rotatespeed = 350;
		
	}
	
	Quaternion rotn;
	
	// Update is called once per frame
	void Update () {
	
		// Dismisses the key prompt once the player is more than 5 units away.
		if(usekeypopup.activeSelf && Vector3.Distance(transform.position , player.transform.position) > 5)
		{
			usekeypopup.SetActive(false);		
		}
		
		
		if (key.activeSelf && key.GetComponent<KeyBehaviour>().unlock && !chestopen) 
		{
			chestopen = true;			
			AudioInventoryObj.chestllopen = true;
		}
		
		if (chestopen) 
		{

			lid.transform.Rotate(-rotatespeed * Time.deltaTime, 0, 0);
			// Speed drops a tenth per frame, not per second: 350×0.9^n falls below 1 at n=56, so
			// the pivots stop easing after 56 frames however long those frames take.
			rotatespeed -= 0.1f*rotatespeed;
					
			if(rotatespeed > 1) 
			{
				rotn = hrotated.transform.localRotation;
				rotn.x = 0;
				rotn.z = 0;
				hrotate.transform.localRotation = Quaternion.Lerp(hrotate.transform.localRotation , rotn , 5*Time.deltaTime);
			
				rotn = vrotated.transform.localRotation;
				rotn.y = 0;
				rotn.z = 0;
				vrotate.transform.localRotation = Quaternion.Lerp(vrotate.transform.localRotation , rotn , 5*Time.deltaTime);
			}
		}
	}	

	void OnMouseDown()
	{
		// The else below pairs with the fpawl test, so both popups need the inventory and cutscene
		// gate; the puzzle call after it runs on every click.
		if(!inventory.activeSelf && !inventorypopup.activeSelf && !Cutscenes.cutscene && !plpopup.activeSelf)
		if(!fpawl.activeSelf)
		{
				if (!chestopen) {
					invmanager.GetComponent<InventoryManager>().TestKeyPresence();
					if(InventoryManager.keypresent)
					{
						usekeypopup.SetActive (true);
					}
					else
					{
						nokeypopup.SetActive(true);
					}
				}
		}
		else
		{
			useawlpopup.SetActive(true);
		}
		
		if(GetComponent<PuzzleElementController>()!=null)
		{
			GetComponent<PuzzleElementController>().SolvePuzzle();
		}
	}
	
	/// <summary>
	/// The key spawns only on the first open; notplayed keeps later calls from reactivating it.
	/// </summary>
	public void OpenChest()
	{
		FirstPersonView.chestllcam = true;
		col.enabled = false;
		box.enabled = false;
		loc.enabled = true;
		knt.enabled = true;
		if(notplayed)
		{
			key.SetActive(true);			
			notplayed = false;
		}
	}
	
	public void OpenChestAwl()
	{
		FirstPersonView.chestllcam = true;
		col.enabled = false;
		box.enabled = false;
		loc.enabled = true;
		knt.enabled = true;
		
		cawl.SetActive(true);
		chestopen = true;
		
		AudioInventoryObj.chestllopen = true;
	}
	
	public void ClickedYes()
	{
		invmanager.GetComponent<InventoryManager>().UseKey();
		OpenChest();		
		usekeypopup.SetActive(false);		
		AudioInventoryObj.putkey = true;
	}
	
	public void ClickedNo()
	{
		usekeypopup.SetActive(false);
	}
	
	public void ClickedAwlYes()
	{
		
		// Gives 0, 1 or 2; only 1 unlocks, a one-in-three chance, and a failed try just closes the
		// popup.
		random = Random.Range(0,3);
		if(random == 1)
			{
				invmanager.GetComponent<InventoryManager>().UseAwlUnlock();									
				OpenChestAwl();
			}
				
		useawlpopup.SetActive(false);
	}
	
	public void ClickedAwlNo()
	{
		useawlpopup.SetActive(false);
	}

}
