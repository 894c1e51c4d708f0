/*
 * A click selects laser 1 and turns on both lights. This needs both inventory panels closed, no
 * cutscene running and none of the four lasers already selected.
 */
using UnityEngine;

public class Laser1Select : MonoBehaviour {

	public GameObject inventory,inventorypopup;
	public GameObject Light1;
	public GameObject Light2;
	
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
					FirstPersonExterior.laser1=true;
					Light1.SetActive(true);
					Light2.SetActive(true);
				}
			}
		}
	}
}
