using UnityEngine;

public class PickUpGunPistolScript : MonoBehaviour {

	public GameObject cam;

	/* child gameObjects for the pick up gun */
	public GameObject[] allparts;

	// Update is called once per frame
	void Update () {

		if(Input.GetMouseButtonDown(0)){
			Ray ray = cam.GetComponentInChildren<Camera>().ScreenPointToRay(Input.mousePosition);
			RaycastHit hit;
			// After the round wood is done, one tap hides every part in allparts. An empty array
			// does nothing.
			if(collider.Raycast(ray,out hit,100.0f))
			{
				if(hit.collider.gameObject == this.gameObject){
					if(PistolLowerRoundWoodScript.RoundWoodDoneCheck==1){
						foreach(GameObject s in allparts){
						s.gameObject.SetActive(false);
						}
					}
				}
			}

		}

	}
}
