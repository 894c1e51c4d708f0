/*
 * When the object named by colliderObjName enters this trigger, runs the Notifications delegate
 * and activates every object in objList; when it leaves, deactivates them again.
 */
using UnityEngine;

public class CustomTriggerEventHandler : MonoBehaviour {
    public EventDelegate Notifications;
    /// <summary>
    /// Compared with the other collider's object name by exact, case-sensitive equality.
    /// </summary>
    public string colliderObjName = "FP";
	public GameObject[] objList;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    void OnTriggerEnter(Collider col) {
        if (Debug.isDebugBuild) {
            Debug.Log(gameObject + " OnTriggerEnter " + col.gameObject.name);
        }

        if (col.gameObject.name == colliderObjName) {
            if (Notifications != null) {
                Notifications.Execute();
            }
            for (int i = 0; i < objList.Length; i++) {
                objList[i].SetActive(true);
            }
        }

    }
	void OnTriggerExit(Collider col) {
        if (Debug.isDebugBuild) {
            Debug.Log(gameObject + " OnTriggerExit " + col.gameObject.name);
        }

        if (col.gameObject.name == colliderObjName) {
			// Exit only deactivates the list; Notifications is not run when the object leaves.
			for (int i=0;i<objList.Length;i++) {
				objList[i].SetActive(false);
			}
		}
	}
}
