/*
 * Cycles which of four tagged bird groups is visible. Five seconds after Start, CaptureBirds fills
 * the arrays by tag and sets count to 1. From 35 seconds on, CountChanger moves count forward
 * every 30 seconds and wraps from 4 back to 1. Every frame, Update turns on each object in the
 * group for the current count and turns off the other three groups.
 */
using UnityEngine;

public class FlocksManager : MonoBehaviour {

	public GameObject[] seagullarray;
	
	public GameObject[] falconarray;
	
	public GameObject[] bennuarray;
	
	public GameObject[] magpiearray;

	/// <summary>
	/// Starts at 0, which matches no branch in Update, so nothing changes until CaptureBirds runs.
	/// </summary>
	private int count;
	
	// Use this for initialization
	void Start () {
		Invoke ("CaptureBirds", 5f);
		// Only needs to be scheduled once, because CountChanger schedules itself again each time
		// it runs.
		Invoke ("CountChanger", 35f);
	}
	
	// Update is called once per frame
	void Update () {
		
		// The activeSelf checks mean SetActive is called only on objects whose state actually has
		// to change.
		if(count == 1)
		{
			foreach(GameObject seagull in seagullarray)
			{
				if(!seagull.activeSelf)
				{
					seagull.SetActive(true);
				}
			}
			
			foreach (GameObject falcon in falconarray) 
			{
				if(falcon.activeSelf)
				{
					falcon.SetActive(false);
				}
			}
			
			foreach (GameObject bennu in bennuarray) {
				if(bennu.activeSelf)
				{
					bennu.SetActive(false);
				}
			}
			foreach (GameObject magpie in magpiearray) 
			{
				if(magpie.activeSelf)
				{
					magpie.SetActive(false);
				}
			}
		}
		else if(count == 2)
		{
			foreach(GameObject falcon in falconarray)
			{
				if(!falcon.activeSelf)
				{
					falcon.SetActive(true);
				}
			}

			foreach (GameObject seagull in seagullarray) 
			{
				if(seagull.activeSelf)
				{
					seagull.SetActive(false);
				}
			}
			foreach (GameObject bennu in bennuarray) 
			{
				if(bennu.activeSelf)
				{
					bennu.SetActive(false);
				}
			}
			foreach (GameObject magpie in magpiearray) 
			{
				if(magpie.activeSelf)
				{
					magpie.SetActive(false);
				}
			}
		}
		else if(count == 3)
		{
			foreach(GameObject bennu in bennuarray)
			{
				if(!bennu.activeSelf)
				{
					bennu.SetActive(true);
				}
			}

			foreach (GameObject seagull in seagullarray) 
			{
				if(seagull.activeSelf)
				{
					seagull.SetActive(false);
				}
			}

			foreach (GameObject falcon in falconarray) 
			{
				if(falcon.activeSelf)
				{
					falcon.SetActive(false);
				}
			}

			foreach (GameObject magpie in magpiearray) 
			{
				if(magpie.activeSelf)
				{
					magpie.SetActive(false);
				}
			}
		}
		else if(count == 4)
		{
			foreach(GameObject magpie in magpiearray)
			{
				if(!magpie.activeSelf)
				{
					magpie.SetActive(true);
				}
			}

			foreach (GameObject seagull in seagullarray) 
			{
				if(seagull.activeSelf)
				{
					seagull.SetActive(false);
				}
			}

			foreach (GameObject falcon in falconarray) 
			{
				if(falcon.activeSelf)
				{
					falcon.SetActive(false);
				}
			}

			foreach (GameObject bennu in bennuarray) 
			{
				if(bennu.activeSelf)
				{
					bennu.SetActive(false);
				}
			}

		}
	}
	
	void CaptureBirds()
	{
		// Replaces any arrays set in the Inspector. FindGameObjectsWithTag returns only active
		// objects, so birds that are inactive at this moment are not captured.
		seagullarray = GameObject.FindGameObjectsWithTag("seagul");
		falconarray = GameObject.FindGameObjectsWithTag("falcon");
		bennuarray = GameObject.FindGameObjectsWithTag("bennu");
		magpiearray = GameObject.FindGameObjectsWithTag ("magpie");
		count = 1;
	}
	
	void CountChanger()
	{
		// Worked through: count is 1 at 5 s, 2 at 35 s, 3 at 65 s, 4 at 95 s and 1 again at 125 s.
		if(count == 4)
		{
			count = 1;
		}
		else 
		{
			count ++;
		}
		Invoke("CountChanger", 30f);
	}
}
