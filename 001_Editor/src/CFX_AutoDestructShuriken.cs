/*
 * Checks the attached particle system every half second and, once it and its child systems are no
 * longer alive, either deactivates or destroys the object.
 */
using System.Collections;
using UnityEngine;

[RequireComponent (typeof (ParticleSystem))]
public class CFX_AutoDestructShuriken : MonoBehaviour
{
	public bool OnlyDeactivate;
	
	void OnEnable()
	{
		// Runs on each enable, so a deactivated object that is enabled again resumes checking.
		StartCoroutine("CheckIfAlive");
	}
	
	IEnumerator CheckIfAlive()
	{
		while(true)
		{
			yield return new WaitForSeconds(0.5f);
			
			if(!particleSystem.IsAlive(true))
			{
				if(OnlyDeactivate)
				{
					gameObject.SetActive(false);
				}
				else
				{
					GameObject.Destroy(gameObject);
				}
				break;
			}
		}
	}
}
