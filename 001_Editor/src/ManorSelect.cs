/*
 * On click, sets FirstPersonView.mnrcam if it is not already set. This needs the inventory panels
 * closed and no cutscene running.
 */
using UnityEngine;

public class ManorSelect : MonoBehaviour {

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
				if(!FirstPersonView.mnrcam)
				{
					FirstPersonView.mnrcam=true;
				}
			}
		}
	}
}
