/*
 * Clicking the bottle enters bottle mode once, when no inventory, popup, cutscene or sword view is
 * active, and disables its own collider.
 */
using UnityEngine;

public class BottleSelect : MonoBehaviour
{
	public Collider self;
	
	public GameObject inventory;
	public GameObject inventorypopup;
	
	void Start()
		{
		}
	
	void Update()
		{
		
		}
	
	void OnMouseDown()
	{
		if (!inventory.activeSelf && !inventorypopup.activeSelf && !Cutscenes.cutscene && !FixSword.fpswordActive && !FirstPersonBeach.Bottle)
		{
			FirstPersonBeach.Bottle = true;
			self.enabled = false;
		}
		
	}
	
	
}
