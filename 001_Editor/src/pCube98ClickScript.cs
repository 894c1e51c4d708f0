/*
 * Slides this cube into the empty slot when it is clicked. A left click that hits its collider
 * swaps state values with emptyCubeClickScript, then blocks input through the shared isAnimating
 * flag and this cube's disabled collider. A coroutine then moves the cube and swaps its position
 * with the empty object.
 */
using UnityEngine;
using System.Collections;

public class pCube98ClickScript : MonoBehaviour {
		
	public GameObject cam;
	Vector3 startingPosition;
	Vector3 endingPosition;
	public GameObject emptyObject;
	public static int pCube98StateValue = 11; //default value for pCude98 is the start position
	// Use this for initialization
	void Start () {
		startingPosition = this.transform.localPosition;
	}
	
	
// COROUTINE FUNCTION:eg. It animates the objects position	
	//Coroutine  transition
	
	IEnumerator Transition (Vector3 startingPosition1, Vector3 endingPosition1) {
			float t = 0.0f;
			while (t < 1.0f) {
			    // At timeScale 1 the slide lasts about one second.
			    t += Time.deltaTime * (Time.timeScale/1f);
			   
			    transform.localPosition = Vector3.Lerp(startingPosition1, endingPosition1, t);
				
			    yield return 0;
			}
			//to set objects to default position
			transform.localPosition = emptyObject.transform.localPosition;
			emptyObject.transform.localPosition = startingPosition;
					
			startingPosition = (transform.localPosition);
			
			// Input is only re-enabled once both positions are settled.
			emptyCubeClickScript.isAnimating=false;
			GetComponentInChildren<BoxCollider>().enabled = true;
			
		}
	
	/////////////////////////CLICK CODE ACCORDING TO STATE VALUE
	// Update is called once per frame
	void Update () {
		
		if(Input.GetMouseButtonDown(0) && GetComponentInChildren<BoxCollider>().enabled==true && emptyCubeClickScript.isAnimating==false && cam.activeSelf){
			Ray ray = cam.GetComponentInChildren<Camera>().ScreenPointToRay(Input.mousePosition);		
			RaycastHit hit;
			
			// Tests the ray against this object's collider only, up to 100 units.
			if(this.collider.Raycast(ray, out hit, 100)){
				       
				       if(((hit.collider.gameObject)).name=="pCube98"){
				       
				       // The two branches differ only in which state values they assign.
				       if(emptyCubeClickScript.emptyCubeStateValue == 10){
						emptyCubeClickScript.emptyCubeStateValue = 11;
						pCube98StateValue = 10;
						GetComponentInChildren<Collider>().enabled = false;
						emptyCubeClickScript.isAnimating=true;
						audio.Play();
						StartCoroutine(Transition(startingPosition, emptyObject.transform.localPosition));
						
					}else if(emptyCubeClickScript.emptyCubeStateValue == 11){
						emptyCubeClickScript.emptyCubeStateValue = 10;
						pCube98StateValue = 11;
						GetComponentInChildren<BoxCollider >().enabled = false;	
						emptyCubeClickScript.isAnimating=true;
						audio.Play();
						StartCoroutine(Transition(startingPosition, emptyObject.transform.localPosition));
						
					}
					
			}
			 }
		}
	}
}
