/*
 * Selects laser 3 on click once SculptureRotateB.IsSolved is true, provided no inventory panel is
 * open, no cutscene runs and no laser is selected yet.
 */
using UnityEngine;

public class Laser3Select : MonoBehaviour {

	public GameObject inventory,inventorypopup;
	
	void Start () {
		
	}

	void Update () {
		
	}
	void OnMouseDown()
	{
		if(SculptureRotateB.IsSolved == false)
			return;
		if(!inventory.activeSelf && !inventorypopup.activeSelf)
		{
			if(!Cutscenes.cutscene)
			{
				if(FirstPersonExterior.laser1==false && FirstPersonExterior.laser2==false &&
				   FirstPersonExterior.laser3==false && FirstPersonExterior.laser4==false)
				{
					FirstPersonExterior.laser3=true;
				}
			}
		}
	}
}
