/*
 * A left click on this paddle while cam is active sets LowerDoor, plays SmalDoorOpen and sets
 * LeftLowerPaddlePressed on the first Animator under animatorHolderSecretaryMain.
 */
using UnityEngine;

public class LeftLowerPaddleScript : MonoBehaviour 
{
	[SerializeField] GameObject animatorHolderSecretaryMain;
	public AudioClip SmalDoorOpen;
	public bool LowerDoor;
	public GameObject cam;
	void Update()
	{
		if(Input.GetMouseButtonDown(0) && cam.activeSelf == true) 
		{
			Ray ray = cam.GetComponentInChildren<Camera>().ScreenPointToRay(Input.mousePosition);
			RaycastHit hit;
			if(collider.Raycast(ray,out hit,100)) 
			{
				if(hit.collider.gameObject == this.gameObject)
				{
					LowerDoor = true;
					// Nothing here resets LowerDoor or the bool, so every later click repeats
					// these steps and plays the sound again.
					audio.PlayOneShot(SmalDoorOpen);
					animatorHolderSecretaryMain.GetComponentInChildren<Animator>().SetBool("LeftLowerPaddlePressed",true);
				}
			}
		}
	}
}
