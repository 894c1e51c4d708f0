/*
 * Reveals tutorial waypoints in a chain. On each physics step, being within 4 units of any of
 * waypoints 0 to 5 activates the next one, and being within 8 units of waypoint 6 activates
 * waypoints 7 to 30 at once. Nothing here deactivates a waypoint, so the revealed set only grows.
 * The array must hold 31 assigned objects, matching its default size.
 */
using UnityEngine;

public class WayPointTutorial : MonoBehaviour {
	
	public GameObject FP;
	
	public GameObject[] Waypoints = new GameObject[31];
	
	// Use this for initialization
	void Start ()
	{
	
	}
	
	void FixedUpdate()
	{
	  if(Vector3.Distance(FP.transform.position, Waypoints[0].transform.position) < 4)
		 {
		 	Waypoints[1].SetActive(true);
		 }
		
		// Positions are compared whether or not a waypoint is active yet, so standing near
		// waypoint 1 before it appears still activates waypoint 2.
		if(Vector3.Distance(FP.transform.position, Waypoints[1].transform.position) < 4)
		 {
		 	Waypoints[2].SetActive(true);
		 }
		
		if(Vector3.Distance(FP.transform.position, Waypoints[2].transform.position) < 4)
		 {
		 	Waypoints[3].SetActive(true);
		 }
		 
		if(Vector3.Distance(FP.transform.position, Waypoints[3].transform.position) < 4)
		 {
		 	Waypoints[4].SetActive(true);
		 }
		if(Vector3.Distance(FP.transform.position, Waypoints[4].transform.position) < 4)
		 {
		 	Waypoints[5].SetActive(true);
		 }
		 
		if(Vector3.Distance(FP.transform.position, Waypoints[5].transform.position) < 4)
		 {
		 	Waypoints[6].SetActive(true);
		 }
		 
		// This step uses an 8-unit radius, wider than the 4 units of the earlier steps.
		if(Vector3.Distance(FP.transform.position, Waypoints[6].transform.position) < 8)
		 {
		 	Waypoints[7].SetActive(true);
			Waypoints[8].SetActive(true);
			Waypoints[9].SetActive(true);
			Waypoints[10].SetActive(true);
			Waypoints[11].SetActive(true);
			Waypoints[12].SetActive(true);
			Waypoints[13].SetActive(true);
			Waypoints[14].SetActive(true);
			Waypoints[15].SetActive(true);
			Waypoints[16].SetActive(true);
			Waypoints[17].SetActive(true);
			Waypoints[18].SetActive(true);
			Waypoints[19].SetActive(true);
			Waypoints[20].SetActive(true);
			Waypoints[21].SetActive(true);
			Waypoints[22].SetActive(true);
			Waypoints[23].SetActive(true);
			Waypoints[24].SetActive(true);
			Waypoints[25].SetActive(true);
			Waypoints[26].SetActive(true);
			Waypoints[27].SetActive(true);
			Waypoints[28].SetActive(true);
			Waypoints[29].SetActive(true);
			Waypoints[30].SetActive(true);							
		 }
	}
	
}
