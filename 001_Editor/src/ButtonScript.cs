/*
 * Marks a button clicked and greys it when it is pressed during either chest camera view. The
 * first press in the chest2 view without the axe active costs 0.1 health and raises the hurt
 * flags. Nothing here clears clicked once it is set.
 */
using UnityEngine;
//*************Script that turns the atributes of the clicked button

public class ButtonScript : MonoBehaviour
{
	public bool clicked;
	Color col;
	void Start()
	{
        clicked = false;
		col = renderer.material.color;
	}
	
	void Update()
	{
	
	}

	void OnMouseDown()
	{
		if(FirstPersonView.chestroamcam || FirstPersonView.chest2roamcam) {
			if(!clicked){
				AudioInventoryObj.button = true;
				if(FirstPersonView.chest2roamcam && !AxeButtonHitScript.axeactive){
					DestroyScript.playerhealth-=0.1f;
					AudioInventoryObj.playerhurt = true;
					HurtRedDecal.playerhurt = true;
					HurtRedDecal.opacity = 0.75f;
				}
			}
			clicked = true;
			renderer.material.color = Color.gray;
		}
	}
}
