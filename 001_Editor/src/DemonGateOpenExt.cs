/*
 * Runs the exterior demon gate's key interaction. A click near the gate shows a use-key or no-key
 * popup, depending on the inventory. ClickedYes spends the key and starts DemonGateKeyHole, which
 * later sets open and hittime here. Update then solves the puzzle element, steps both gate halves
 * toward their move markers and raises the gate sound once.
 */
using UnityEngine;

public class DemonGateOpenExt : MonoBehaviour {
	
	public GameObject gate1;
	public GameObject gate1move;
	public GameObject gate2;
	public GameObject gate2move;
	
	public float hittime;
	public bool open = false;
	
	public GameObject invmanager;
	
	public GameObject usekeypopup;
	public GameObject nokeypopup;
	public GameObject keyhole;
	public GameObject key;
	public GameObject cam;

	public bool nonfunctional;

	public bool sound = false;
	
	// Use this for initialization
	void Start () {
		open = false;
	}
	private Vector3 angles;
	
	// Update is called once per frame
	void Update () {
		
		if (open && (Time.time - hittime < 5)) 
		{
			if(GetComponent<PuzzleElementController>() != null)
			{
				GetComponent<PuzzleElementController>().SolvePuzzle();
			}
			open = false;
			hittime = 0f;
			gate1.transform.position = Vector3.Lerp(gate1.transform.position, gate1move.transform.position, Time.deltaTime);
			gate2.transform.position = Vector3.Lerp(gate2.transform.position, gate2move.transform.position, Time.deltaTime);
			// The sound field keeps the gate sound flag from being raised more than once by this
			// component.
			if (!sound) 
			{
				AudioInventoryObj.extdemondoor = true;
				sound = true;
			}
		}
		
		// close the popup window if the camera is too far away from the door
		if (!nonfunctional && usekeypopup.activeSelf && (Vector3.Distance(transform.position, cam.transform.position) > 4.5f))
		{
			usekeypopup.SetActive(false);
		}
	}
	
	void OnMouseDown()
	{

		// A click only counts if the gate is closed, the key is not yet shown and the camera is
		// within 10.5 units. TestKeyPresence must run first, because the static keypresent it
		// fills is read right after.
		if (!nonfunctional && !open && !key.activeSelf && Vector3.Distance(transform.position, cam.transform.position) < 10.5f)
		{
			//check if the correct key exists
			invmanager.GetComponent<InventoryManager>().TestKeyPresence();
			if(InventoryManager.keypresent) 
			{
				usekeypopup.SetActive(true);
			}
			else 
			{
				nokeypopup.SetActive(true);
			}
			
			
		}
	}

	public void ClickedYes()
	{
		
		if(GetComponent<PuzzleElementController>() != null)
		{
			GetComponent<PuzzleElementController>().SolvePuzzle();
		}
		invmanager.GetComponent<InventoryManager>().UseKey();
		keyhole.GetComponent<DemonGateKeyHole>().unlock = true;
		keyhole.GetComponent<DemonGateKeyHole>().starttime = Time.time;
		usekeypopup.SetActive(false);		
		AudioInventoryObj.extdemondoorkey = true;
	}
	
	public void ClickedNo()
	{
		usekeypopup.SetActive(false);
	}
}
