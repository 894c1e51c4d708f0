/*
 * Selects laser 4 on click when no inventory panel is open, no cutscene runs and none of the four
 * lasers is selected yet.
 */
using UnityEngine;

public class Laser4Select : MonoBehaviour {

	public GameObject inventory,inventorypopup;
	
	void Start () {
		
	}

	void Update () {
		
	}
	void OnMouseDown()
	{
		if(!inventory.activeSelf && !inventorypopup.activeSelf)
		{
			if(!Cutscenes.cutscene)
			{
				if(FirstPersonExterior.laser1==false && FirstPersonExterior.laser2==false &&
				   FirstPersonExterior.laser3==false && FirstPersonExterior.laser4==false)
				{
					FirstPersonExterior.laser4=true;
				}
			}
		}
	}
}
