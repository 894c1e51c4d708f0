/*
 * Records a checkpoint when the object named "FP" enters this trigger. The scene type picks a
 * PlayerPrefs key, and the stored index is raised only when this checkpoint is further along. It
 * then shows the saving UI, saves the inventory and disables this collider.
 */
using UnityEngine;

public class CheckPointScript : MonoBehaviour {
	public int checkpoint_index;
	public Global.SCENE_TYPE scene_type = Global.SCENE_TYPE.tunnel;
	public int sectr_num = 1;


	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}


	public void OnTriggerEnter(Collider col)
	{
		if (Debug.isDebugBuild)
						Debug.Log ("CheckPointScript : col.collider.name  " + col.collider.name);

		if(col.collider.name == "FP")
		{
			string CheckPointKeyString = "TunnelcpCount";

				
			// Any scene type other than beach, tunnel or exterior falls to the intro key.
			switch(scene_type)
			{
			case Global.SCENE_TYPE.beach:
				CheckPointKeyString = "beachCPcount";
				break;
			case Global.SCENE_TYPE.tunnel:
				CheckPointKeyString = "TunnelcpCount";
				break;
			case Global.SCENE_TYPE.exterior:
				CheckPointKeyString = "exteriorCPcount";
				break;
			default:
				CheckPointKeyString = "introCPCount";
				break;
			}

			int lastCheckPointIndex =  PlayerPrefs.GetInt(CheckPointKeyString, 0);
			if (Debug.isDebugBuild)
					Debug.Log ( "lastCheckPointIndex " + lastCheckPointIndex + " checkpoint_index " + checkpoint_index);
			// The comparison is strict, so re-entering a checkpoint or reaching an earlier one
			// saves nothing. For example, stored 2 and index 3 saves 3, but index 2 does nothing.
			if(lastCheckPointIndex < checkpoint_index)
			{	

					GameSceneUIManager.GetInstance().ShowSavingUI();
					PlayerPrefs.SetInt(CheckPointKeyString, checkpoint_index);



					GameSceneUIManager.GetInstance().SaveInvCP();
					// Turning this off stops the checkpoint from firing again while the scene
					// stays loaded.
					collider.enabled = false;
			}
		}
	}
}
