/*
 * Resets saved progress. clearCPValues sets beachLoad to 1 and deletes the checkpoint counts,
 * inventory and coin snapshots, the gem counter, the current level and the tutorial key. It then
 * reloads the current scene.
 */
using UnityEngine;

public class clearCheckPoints : MonoBehaviour {

	// Use this for initialization
	void Start () {

	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void clearCPValues()
	{
		// This key is set to 1 rather than deleted like the others.
		PlayerPrefs.SetInt("beachLoad", 1);
		PlayerPrefs.DeleteKey("TunnelcpCount");
		PlayerPrefs.DeleteKey("exteriorCPcount");
		
		PlayerPrefs.DeleteKey("beachCPcount");
		
		// With these keys gone, LoadInvCP falls back to the "Button" sprite for every slot.
		PlayerPrefs.DeleteKey("invitem1CP");
		PlayerPrefs.DeleteKey("invitem2CP");
		PlayerPrefs.DeleteKey("invitem3CP");
		PlayerPrefs.DeleteKey("invitem4CP");
		PlayerPrefs.DeleteKey("invitem5CP");
		PlayerPrefs.DeleteKey("invitem6CP");
		PlayerPrefs.DeleteKey("invitem7CP");
		PlayerPrefs.DeleteKey("invitem8CP");
		
		PlayerPrefs.DeleteKey("coinindex1CP");
		PlayerPrefs.DeleteKey("coinindex2CP");
		PlayerPrefs.DeleteKey("coinindex3CP");
		PlayerPrefs.DeleteKey("coinindex4CP");
		PlayerPrefs.DeleteKey("coinindex5CP");
		PlayerPrefs.DeleteKey("coinindex6CP");
		PlayerPrefs.DeleteKey("coinindex7CP");
		PlayerPrefs.DeleteKey("coinindex8CP");
		PlayerPrefs.DeleteKey("coinindex9CP");
		PlayerPrefs.DeleteKey("coinindex10CP");
		PlayerPrefs.DeleteKey("coinindex11CP");
		PlayerPrefs.DeleteKey("coinindex12CP");
		
		PlayerPrefs.DeleteKey("coincounterCP");
		
		// With this key gone, LoadInvCP restores a gem counter of 0.
		PlayerPrefs.DeleteKey("gemstonecounterCP");

		PlayerPrefs.DeleteKey("currentLevel");
		PlayerPrefs.DeleteKey("tutorialControl");
		
		// After the deletes, reads such as PlayerPrefs.GetInt("TunnelcpCount", 0) in the
		// checkpoint scripts return their defaults in the reloaded scene.
		Application.LoadLevel(Application.loadedLevel);
		
	}
}
