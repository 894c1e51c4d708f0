/*
 * Third beach checkpoint, with only a load path. LoadBeachCP3 copies the stored position and
 * rotation onto the player and walk camera, then Load restores the saved inventory 0.75 seconds
 * later.
 */
using UnityEngine;

public class checkPointBeach3 : MonoBehaviour {
	
	public GameObject mainFp;
	public GameObject mainWalkCam;
	public GameObject cp1FP;
	public GameObject cp1WalkCam;
	public SaveInventoryCP saveInv;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	public void LoadBeachCP3()
	{
		mainFp.transform.position = cp1FP.transform.position;
		mainFp.transform.rotation = cp1FP.transform.rotation;
		mainWalkCam.transform.position = cp1WalkCam.transform.position;
		mainWalkCam.transform.rotation = cp1WalkCam.transform.rotation;
		Invoke("Load", .75f);
	}
	
	/// <summary>
	/// LoadBeachCP3 calls this by its string name, so renaming it breaks the delayed call.
	/// </summary>
	public void Load()
	{
		saveInv.LoadInvCP();
	}
}
