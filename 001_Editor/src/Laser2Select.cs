/*
 * Selects laser 2 on click under the same panel, cutscene and no-laser-selected conditions as
 * Laser1Select. Clicks are also ignored while an assigned EnergySource is inactive.
 */
using UnityEngine;

public class Laser2Select : MonoBehaviour {

	public GameObject inventory,inventorypopup;
	public GameObject EnergySource;
	
	void Start () {
		
	}

	void Update () {
		
	}
	void OnMouseDown()
	{
		// When EnergySource is null, this check is skipped.
		if(EnergySource != null && !EnergySource.activeSelf)
		{
			return;
		}
		if(!inventory.activeSelf && !inventorypopup.activeSelf)
		{
			if(!Cutscenes.cutscene)
			{
				if(FirstPersonExterior.laser1==false && FirstPersonExterior.laser2==false &&
				   FirstPersonExterior.laser3==false && FirstPersonExterior.laser4==false)
				{
					FirstPersonExterior.laser2=true;
				}
			}
		}
	}
}
