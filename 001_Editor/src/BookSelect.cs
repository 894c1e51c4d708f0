/*
 * A tap switches FirstPersonView to book view and swaps which of two colliders is enabled, but
 * only when no book is selected, the inventory and use-key popup are hidden, and scare3Trigger
 * reports a collision. EnableCollider reverses the swap.
 */
using UnityEngine;

public class BookSelect : MonoBehaviour 
{
	public static bool bookselected;
	public BoxCollider boxy;
	public BoxCollider booky;
	public GameObject inventory;
	public GameObject usekeypopup;
	// Use this for initialization
	void Start () 
	{
		bookselected = false;
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
	
	void OnMouseDown()
	{
		if(bookselected == false && inventory.activeSelf == false && usekeypopup.activeSelf == false && scare3Trigger.didcollide == true)
		{
			FirstPersonView.bookcam = true;
			bookselected = true;
			boxy.enabled = false;
			booky.enabled = true;
		}
	}
	
	public void EnableCollider()
	{
		boxy.enabled = true;
		bookselected = false;
		booky.enabled = false;
	}
}
