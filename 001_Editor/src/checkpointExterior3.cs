/*
 * Exterior checkpoint 3. Walking in as "FP" records exterior count 3 and saves the inventory.
 * LoadExteriorCP3 restores the player transforms, reloads the inventory after 0.75 seconds and
 * swaps the active collider.
 */
using UnityEngine;

public class checkpointExterior3 : MonoBehaviour {
	
	public GameObject mainFP;
	public GameObject mainWalkCam;
	public GameObject cp3FP;
	public GameObject cp3WalkCam;
	public GameObject cp3Collider;
	public SaveInventoryCP saveInv;
	public GameObject SavingLabel;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	public void LoadExteriorCP3()
	{
		mainFP.transform.position = cp3FP.transform.position;
		mainFP.transform.rotation = cp3FP.transform.rotation;
		mainWalkCam.transform.position = cp3WalkCam.transform.position;
		mainWalkCam.transform.rotation = cp3WalkCam.transform.rotation;
		Invoke("Load", .75f);

		// Turns on cp3Collider's collider and turns this trigger off, so a reload does not save
		// again here.
		cp3Collider.collider.enabled = true;
		collider.enabled = false;
	}
	
	public void Load()
	{
		saveInv.LoadInvCP();
	}
	
	public void OnTriggerEnter(Collider col)
	{
		if(col.collider.name == "FP")
		{
			collider.enabled = false;
			SavingLabel.SetActive(true);
			PlayerPrefs.SetInt("exteriorCPcount", 3);
			PlayerPrefs.SetString("currentLevel", "exterior");
			saveInv.SaveInvCP();
			// Logs the count just written, which reads back as 3.
			print(PlayerPrefs.GetInt("exteriorCPcount"));

		}
	}

	public void DisableSaving ()
	{
			SavingLabel.SetActive (false);
	}
}
