/*
 * Keeps at most one waypoint active, chosen by the highest active shaft. shaft4 selects waypoint
 * 4, shaft3 selects 3 or 2 depending on whether ruin3 is enabled, shaft2 selects 1 and shaft1
 * selects 0. An active diamond shuts all of them.
 */
using UnityEngine;

public class RuinStonesWaypointScript : MonoBehaviour {
	
	public GameObject[] waypoints;
	public GameObject shaft1,shaft2,shaft3,shaft4,diamond;
	public RuinStoneBehaviour ruin3;
	
	
	void Start () {
		ShutWayPoints();
	}

	void Update () {
		if(diamond.activeSelf)
		{
			ShutWayPoints();
		}
		else if(shaft4.activeSelf)
		{
			// The activeSelf test avoids redoing the switch every frame.
			if(!waypoints[4].activeSelf)
			{
				ShutWayPoints();
				waypoints[4].SetActive(true);
			}
		}
		else if(shaft3.activeSelf)
		{
			if(ruin3.enabled)
			{
				if(!waypoints[3].activeSelf)
				{
					ShutWayPoints();
					waypoints[3].SetActive(true);
				}
			}
			else
			{
				if(!waypoints[2].activeSelf)
				{
					ShutWayPoints();
					waypoints[2].SetActive(true);
				}
			}
		}
		else if(shaft2.activeSelf)
		{
			if(!waypoints[1].activeSelf)
			{
				ShutWayPoints();
				waypoints[1].SetActive(true);
			}
		}
		else if(shaft1.activeSelf)
		{
			if(!waypoints[0].activeSelf)
			{
				ShutWayPoints();
				waypoints[0].SetActive(true);
			}
		}
	}
	
	void ShutWayPoints()
	{
		foreach(GameObject obj in waypoints)
		{
			if(obj.activeSelf)
			{
				obj.SetActive(false);
			}
		}
	}
}
