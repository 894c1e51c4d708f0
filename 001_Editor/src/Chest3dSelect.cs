/*
 * Lets the player open a chest with a key or an awl. A click, when no inventory, popup or cutscene
 * is up, shows the key popup (or the no-key popup) or, while fpawl is active, the awl popup. The
 * popup buttons call ClickedYes or ClickedAwlYes, which switch to the chest3d camera and open the
 * chest. Update then swings the lid open with a decaying speed while easing two camera pivots
 * toward their targets.
 */
using UnityEngine;

public class Chest3dSelect : MonoBehaviour {

	public Collider col;
	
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
	
	public Collider gemcollider;
	
	public GameObject inventory;
	public GameObject inventorypopup;
	public GameObject plpopup;
	public GameObject keypopup;
	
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
	
		// Closes the key prompt once the player is more than 5 units away, so a prompt left open
		// out of reach is dismissed.
		if(usekeypopup.activeSelf && Vector3.Distance(transform.position , player.transform.position) > 5)
		{
			usekeypopup.SetActive(false);		
		}
		
		
		// On the key path the lid opens only after the spawned key object reports unlock;
		// chestopen latches so the audio flag is raised once.
		if (key.activeSelf && key.GetComponent<KeyBehaviour>().unlock && !chestopen) 
		{
			chestopen = true;			
			AudioInventoryObj.chest3dopen = true;
		}
		
		if (chestopen) 
		{

			lid.transform.Rotate(-rotatespeed * Time.deltaTime, 0, 0);
			// The speed loses a tenth every thirtieth of a second, so the lid eases to a stop as far
			// open at any frame rate: it falls below 1 after about 2 s and the lid stops moving.
			rotatespeed -= 0.1f*30*Time.deltaTime*rotatespeed;
					
			// While the lid still moves, each pivot eases 5×deltaTime of the way toward its
			// target: hrotate keeps only the target quaternion's y and w parts, vrotate only its x
			// and w.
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
		if(!inventory.activeSelf && !inventorypopup.activeSelf && !Cutscenes.cutscene  && !plpopup.activeSelf && !keypopup.activeSelf)
		{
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
	}
	
	public void OpenChest()
	{
		FirstPersonView.chest3dcam = true;
		col.enabled = false;
		
		if(notplayed)
		{
			key.SetActive(true);			
			notplayed = false;
		}
	}
	
	public void OpenChestAwl()
	{
		FirstPersonView.chest3dcam = true;
		col.enabled = false;
		
		cawl.SetActive(true);
		chestopen = true;
		
		AudioInventoryObj.chest3dopen = true;
	}
	
	public void ClickedYes()
	{
		invmanager.GetComponent<InventoryManager>().UseKey();
		OpenChest();
		gemcollider.enabled = true;
		usekeypopup.SetActive(false);		
		AudioInventoryObj.putkey = true;
	}
	
	public void ClickedNo()
	{
		usekeypopup.SetActive(false);
	}
	
	public void ClickedAwlYes()
	{
		
		// Range(0,3) on ints yields 0, 1 or 2, so the awl opens the chest one time in three; the
		// popup closes either way.
		random = Random.Range(0,3);
		if(random == 1)
			{
				invmanager.GetComponent<InventoryManager>().UseAwlUnlock();
				gemcollider.enabled = true;									
				OpenChestAwl();
			}
				
		useawlpopup.SetActive(false);
	}
	
	public void ClickedAwlNo()
	{
		useawlpopup.SetActive(false);
	}

}
