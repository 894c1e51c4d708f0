/*
 * Loads the Credits scene when an object named FP enters this trigger collider.
 */
using UnityEngine;

public class Beach2_Final : MonoBehaviour
{
	void OnTriggerEnter(Collider col) {
		if(Debug.isDebugBuild) {
			Debug.Log(gameObject + " OnTriggerEnter " + col.gameObject);
		}
		
		if(col.name=="FP") {
			Application.LoadLevel("Credits");
		}
	}
}
