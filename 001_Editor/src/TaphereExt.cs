/*
 * A hidden marker that slows game time to 0.35 once scam is within 9 units. Coming within 3 units,
 * or clicking it, restores normal time and deactivates it; a click also sets clicked.
 */
using UnityEngine;

public class TaphereExt : MonoBehaviour
{		
 public	bool clicked;	
 public GameObject scam;
		
	// Use this for initialization
	void Start () 
	{
		renderer.enabled = false;	
	}

	void FixedUpdate()
	{
	 if(Vector3.Distance(scam.transform.position,transform.position)<3)
	 {
	  Time.timeScale = 1;	
	  // Once inactive, FixedUpdate stops running, so the restored time scale is not slowed again.
	  gameObject.SetActive(false);
	  
	 }
	 else if(Vector3.Distance(scam.transform.position,transform.position)<9)
	 {
		Time.timeScale = 0.35f;
     	renderer.enabled = true;
	 }
	}
	

	void OnMouseDown()
	{
		Time.timeScale = 1;
		gameObject.SetActive(false);		
		clicked = true;
	}
}
