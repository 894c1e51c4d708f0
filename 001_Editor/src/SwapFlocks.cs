/*
 * Rotates which of four bird objects is active. Each switch method names the next state in
 * flockCount and destroys one clone of the group shown before it. Update schedules the current
 * state's method 30 seconds ahead on every frame, not just once per state.
 */
using UnityEngine;

public class SwapFlocks : MonoBehaviour {
	public int flockCount;

	public GameObject seagul;
	public GameObject falcon;
	public GameObject bennu;
	public GameObject magpie;
	// Use this for initialization
	void Start () {
		// The cycle begins at the falcon state.
		flockCount = 2;
	}
	
	// Update is called once per frame
	void Update () {
		if(flockCount == 1)
		{
			Invoke("seagulFlock", 30f);
		}
		else if(flockCount == 2)
		{
			Invoke("falconFlock", 30f);
		}

		else if(flockCount == 3)
		{
			Invoke("bennuFlock", 30f);
		}
		else if(flockCount == 4)
		{
			Invoke("magpieFlock", 30f);
		}
	}

		public void seagulFlock()
	{
				seagul.SetActive(true);

				falcon.SetActive (false);
				bennu.SetActive (false);
				magpie.SetActive (false);
				// GameObject.Find returns a single active object with this exact name, so at most
				// one clone is removed per switch.
				if (GameObject.Find ("Magpie(Clone)"))
				{
								Destroy(GameObject.Find("Magpie(Clone)"));
				}
				// The order runs seagul, falcon, bennu, magpie and then back to seagul.
				flockCount = 2;
	}

		public void falconFlock()
	{
				falcon.SetActive(true);
				
				seagul.SetActive (false);
				bennu.SetActive (false);
				magpie.SetActive (false);
				if (GameObject.Find ("Seagull(Clone)"))
								{
									Destroy(GameObject.Find("Seagull(Clone)"));
				}
				flockCount = 3;
	}

		public void bennuFlock()
		{
				falcon.SetActive(false);
				seagul.SetActive (false);
				bennu.SetActive(true);
				magpie.SetActive (false);
				if (GameObject.Find ("Falcon(Clone)")) 
						{
						Destroy (GameObject.Find ("Falcon(Clone)"));
				}
				flockCount = 4;
		}

		public void magpieFlock()
		{
				falcon.SetActive (false);
				seagul.SetActive (false);
				bennu.SetActive (false);
				magpie.SetActive (true);
				if (GameObject.Find ("Bennu(Clone)")) 
						{
						Destroy (GameObject.Find ("Bennu(Clone)"));
				}
				flockCount = 1;
		}
}
