/*
 * Steps the bottle's animation through the click counter on the linked openAndclose: count 1 plays
 * the open clip, 2 unrolls the scroll, 3 closes, and 4 resets the counter and flags so the cycle
 * can repeat. Each stage starts only when no clip is playing, and its flag keeps it from
 * replaying. Each frame the back button is also hidden while the inventory scroll is shown.
 */
using UnityEngine;

public class BottleAnim : MonoBehaviour
{

	public openAndclose corck;
	public bool playOpen =false;
	public bool playClose =false;
	public bool ScrollOpen = false;
	public bool ScrollColON =false;
	
	public Collider ScrollCol;
	
	public GameObject BackButton;
	
    void Start()
    {
		foreach (AnimationState state in animation)
		{
			 state.speed = 4;
		}
    }

    void Update()
    {
	
		
		if (InventoryObjectScript.scrollbool)
		{
			BackButton.SetActive(false);
		}
		
		else if (!InventoryObjectScript.scrollbool && FirstPersonBeach.Bottle)
		{
			BackButton.SetActive(true);
		}
		
		if(corck.count == 1 && !animation.isPlaying && !playOpen) 
			{
				animation.Play("BottleOpen");
				  
				AudioInventoryObj.messagebottle = true;
				  
				playOpen =true;
			}
			
		else if(corck.count == 2 && !animation.isPlaying && !ScrollOpen) 
			{
				
				animation.Play("ScrollOpen");
				ScrollOpen = true;
				ScrollColON = true;
				AudioInventoryObj.BeachPaperScroll = true;
			
			}
			
		else if(corck.count == 3 && !animation.isPlaying && !playClose)
			{
				ScrollCol.enabled = false;
				
				animation.Play("close");
				playClose = true;
				
				
			}
		if(corck.count == 4)
			{
				ScrollCol.enabled = false;
				
				corck.count = 0;
				playOpen =false;
				playClose =false;
				ScrollOpen = false;
				ScrollColON = false;
				

			}
			
		// The scroll collider is enabled only after the ScrollOpen clip has finished.
		if(corck.count == 2 && !animation.isPlaying && ScrollOpen)
		{
			
			ScrollCol.enabled = true;
			
		}
			
			
    }

   
}
