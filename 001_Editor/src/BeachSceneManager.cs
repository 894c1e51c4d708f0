/*
 * Scene-wide access point that finds its own object by hierarchy path on first request and
 * forwards the scare event to a WomanFallingController.
 */
using UnityEngine;

public class BeachSceneManager : MonoBehaviour {
	public static BeachSceneManager instance = null; 
    public GameObject Woman_Falling_Obj; // scare event
	
	public static BeachSceneManager GetInstance(){
		if (instance == null) {
			// Cached after the first call, so later calls return the stored instance without
			// searching the hierarchy again.
			instance = GameObject.Find ("/BeachSceneManager").GetComponent<BeachSceneManager>();			
			return instance;
		} else {
			return instance;
		}
	}

	public void WomanFallingStart(){

		if (Woman_Falling_Obj != null) {
			if(Debug.isDebugBuild)
				Debug.Log("WomanFallingStart called from BeachSceneManager");
			Woman_Falling_Obj.GetComponent<WomanFallingController>().StartWomanFalling();
		}else{
			Debug.Log("Can not find the Sectr3 root");
		}
	}



	// Use this for initialization
	void Start () {

        int loaded = PlayerPrefs.GetInt("beachLoad", 1);
	}

}
