/*
 * Damages the player while they stand in poison gas. The damage applies only while the player is
 * in the scare14 trigger area and the stone face has released the gas. Entering takes one dose at
 * once, and Update then takes another whenever more than a second has passed. At zero health the
 * ticking stops and the player is moved to fpreset unless nonfunctional is set.
 */
using UnityEngine;

public class scare14poison : MonoBehaviour 
{
	private bool reducephealth;
	
	private float reducetime;

	public GameObject fp;

	public GameObject fpreset;

	public float damage;

	public bool nonfunctional;

	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
		if(reducephealth && scare14Trigger.canpress && scare14stoneface.poisonstart)
		{
			ReduceHealth();
		}
	}
	
	private void ReduceHealth()
	{
		// With damage 0.25 and full health 1, entry leaves 0.75, then about 0.5, 0.25 and 0 at
		// one-second steps, and the last step triggers the reset.
		if(Time.time - reducetime > 1.0f)
		{
			DestroyScript.playerhealth -= damage;
			
			FirstPersonView.playerhurt = true;
			FirstPersonView.opacity = 0.75f;
			AudioInventoryObj.playerhurt = true;

			reducetime = Time.time;
			
			if(DestroyScript.playerhealth <= 0)
			{
				// Ticking stops here and resumes only after the player re-enters the trigger.
				reducephealth = false;

				if(!nonfunctional)
				{
					fp.transform.position = fpreset.transform.position;
				}
			}
		}
	}

	private void OnTriggerEnter(Collider col)
	{
		if(col.name == "FP" && scare14Trigger.canpress && scare14stoneface.poisonstart)
		{
			// Stamping the time on entry makes the first timed dose come a second after the
			// immediate one.
			reducetime = Time.time;
			reducephealth = true;
			
			DestroyScript.playerhealth -= damage;
			
			FirstPersonView.playerhurt = true;
			FirstPersonView.opacity = 0.75f;
			AudioInventoryObj.playerhurt = true;

		}
	}


	private void OnTriggerExit(Collider col)
	{
		if(col.name == "FP")
		{
			reducephealth = false;
		}
	}

}
