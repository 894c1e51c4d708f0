/*
 * Passes clicks on this object to its PuzzleController. On a left click it casts a ray from the
 * controller's puzzle camera. If the first thing hit is this object, it calls OnClickTrigger with
 * this trigger's index.
 */
using UnityEngine;

public class PuzzleTrigger : MonoBehaviour
{
	public PuzzleController controller;
	public int index;
	Camera puzzleCam;
	
	void Start ()
	{
		// The camera is read once here, so later changes to controller.puzzleCamera are not picked
		// up.
		puzzleCam = controller.puzzleCamera;
	}
	
	
	void Update ()
	{
		if (Input.GetMouseButtonDown (0)) {
			
			RaycastHit hit;
			if (Physics.Raycast (puzzleCam.ScreenPointToRay (Input.mousePosition), out hit)) {
				if(Debug.isDebugBuild){
					Debug.Log ("hit collider " + hit.collider.gameObject);
				}
				if (hit.collider.gameObject.GetInstanceID () == gameObject.GetInstanceID ()) {
					
					if(Debug.isDebugBuild){
						Debug.Log ("hit trigger");
					}
					controller.OnClickTrigger (index);
				}
			}
		}
	}
}
