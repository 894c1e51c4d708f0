/*
 * Handles the key door. A click within 10.5 units, on a functional door that is not open and whose
 * key is inactive, asks InventoryManager for a key and shows the use or no-key popup. ClickedYes
 * consumes the key, unlocks the DemonKeyHole3 on keyhole with the current time as starttime, and
 * solves an attached PuzzleElementController. Update hides the use-key popup beyond 4.5 units and
 * steps the gates toward gate1move and gate2move when open is set within 7 seconds of hittime.
 */
using UnityEngine;

public class demonDoor3Open : MonoBehaviour {

	public GameObject gate1;
	public GameObject gate1move;
	public GameObject gate2;
	public GameObject gate2move;
	public float hittime;
	public bool open;
    
	public GameObject invmanager;
	public GameObject usekeypopup;
	public GameObject nokeypopup;
	public GameObject keyhole;
	public GameObject key;
    public GameObject cam;
    
	public bool nonfunctional;
	
	public bool sound;

	Vector3 angles;

	// Use this for initialization
	void Start () {
	    open = false;
	}
	
	// Update is called once per frame
	void Update () {
        if (open && Time.time - hittime < 7)
        {
            open = false;
            hittime = 0;

			gate1.transform.position = Vector3.Lerp(gate1.transform.position, gate1move.transform.position, Time.deltaTime);
			gate2.transform.position = Vector3.Lerp(gate2.transform.position, gate2move.transform.position, Time.deltaTime);
			// sound limits the door sound to a single trigger.
			if(!sound)
			{
				AudioInventoryObj.extdemondoor = true;
				sound = true;
			}
        }
		if(!nonfunctional && usekeypopup.activeSelf && Vector3.Distance(transform.position, cam.transform.position) > 4.5f)
			usekeypopup.SetActive(false);
	}
	
    void OnMouseDown()
    {
        // Clicks are accepted from up to 10.5 units away, but Update closes the popup past 4.5
        // units.
        if (!nonfunctional && !open && !key.activeSelf && Vector3.Distance(transform.position, cam.transform.position) < 10.5f)
        {
           invmanager.GetComponent<InventoryManager>().TestKeyPresence();
           if (InventoryManager.keypresent)
			{
                usekeypopup.SetActive(true);
			}
            else
                nokeypopup.SetActive(true);
        }
    }

	public void ClickedYes()
	{
		if(GetComponent<PuzzleElementController>()!=null)
			GetComponent<PuzzleElementController>().SolvePuzzle();
		invmanager.GetComponent<InventoryManager>().UseKey();
		keyhole.GetComponent<DemonKeyHole3>().unlock = true;
		keyhole.GetComponent<DemonKeyHole3>().starttime = Time.time;
		usekeypopup.SetActive(false);
		AudioInventoryObj.extdemondoorkey = true;
	}
	
	public void ClickedNo()
	{
		usekeypopup.SetActive(false);
	}
}
