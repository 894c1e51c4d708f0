/*
 * Shows one waypoint marker chosen by puzzle progress, or none once all five D lasers are active.
 * Checks run from the latest stage down: finish light, then lc.isCollide, then sunlight, else
 * index 0.
 */
using UnityEngine;

public class MPWaypointScript : MonoBehaviour
{

	public GameObject[] waypoints;
	public GameObject thirdpuzzlefinishlight;
	public LightCollider lc;
	public GameObject sunlight;
	public GameObject dLaser1;
	public GameObject dLaser2;
	public GameObject dLaser3;
	public GameObject dLaser4;
	public GameObject dLaser5;

	// Use this for initialization
	void Start ()
	{
		ShutWayPoints ();
	}
	
	// Update is called once per frame
	void Update ()
	{
		if (dLaser1.activeSelf && dLaser2.activeSelf && dLaser3.activeSelf && dLaser4.activeSelf && dLaser5.activeSelf) {
			ShutWayPoints ();
		} else if (thirdpuzzlefinishlight.activeSelf) {
			// Switching only when the chosen marker is inactive avoids toggling objects every
			// frame.
			if (!waypoints [3].activeSelf) {
				ShutWayPoints ();
				waypoints [3].SetActive (true);
			}
		} else if (lc.isCollide) {
			if (!waypoints [2].activeSelf) {
				ShutWayPoints ();
				waypoints [2].SetActive (true);
			}
		
		} else if (sunlight.activeSelf) {
			if (!waypoints [1].activeSelf) {
				ShutWayPoints ();
				waypoints [1].SetActive (true);
			}
		} else {
			if (!waypoints [0].activeSelf) {
				ShutWayPoints ();
				waypoints [0].SetActive (true);
			}
		}
	}
	
	private void ShutWayPoints ()
	{
		// The waypoints array needs non-null entries and at least four of them for indices 0 to 3.
		foreach (GameObject obj in waypoints) {
			if (obj.activeSelf) {
				obj.SetActive (false);
			}
	
		}
	}
	
}
