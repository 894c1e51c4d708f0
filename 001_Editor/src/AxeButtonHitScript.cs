/*
 * The first click on each of three buttons snaps this object to a preset rotation, and every frame
 * it eases back toward its starting rotation. Whether the first-person axe is active is published
 * through the static axeactive, which ButtonScript reads. Once all three buttons have been
 * clicked, it enables chpa and hides axe. Until then, axe follows fpaxe's active state.
 */
using UnityEngine;
//*************Script Controls the Axe rotation when the axe hits a button
//************************************************************

public class AxeButtonHitScript : MonoBehaviour
{

	public ButtonScript b1, b2, b3;
	bool move1, move2, move3;

	public Transform t1, t2, t3;

	public GameObject fpaxe,axe;

	public ChPaCamMove chpa;
	public static bool axeactive;

	Vector3 initialrot, temprot;
	
	void Start(){
		// Euler angles come back in the range 0 to 360. Values above 180 are shifted into the
		// signed range, so 350 becomes -10 and the Lerp returns the short way to 0 instead of
		// sweeping through 180.
		initialrot = transform.localEulerAngles;
		if(initialrot.x>180)
			initialrot.x-=360;
		if(initialrot.y>180)
			initialrot.y-=360;
		if(initialrot.z>180)
			initialrot.z-=360;
	}
	void Update ()
	{
		if(fpaxe.activeSelf){
			axeactive = true;
		}
		else{
			axeactive = false;
		}

		// The move flags make each snap happen only once per button, because clicked stays true.
		if (b1.clicked && !move1){
			move1 = true;
			transform.localRotation = t1.localRotation;
		}

		if (b2.clicked && !move2){
			move2 = true;
			transform.localRotation = t2.localRotation;
		}

		if (b3.clicked && !move3){
			move3 = true;
			transform.localRotation = t3.localRotation;
		}

		if (move1 && move2 && move3){
			chpa.enabled = true;
			if(axe.activeSelf){
				axe.SetActive(false);
			}
		}
		else{
			chpa.enabled = false;
			if(axeactive){
				if(!axe.activeSelf){
					axe.SetActive(true);
				}
			}
			else if(axe.activeSelf){
				axe.SetActive(false);
			}
				
		}

		//reset rotation of button
		temprot = transform.localEulerAngles;
		if(temprot.x>180)
			temprot.x-=360;
		if(temprot.y>180)
			temprot.y-=360;
		if(temprot.z>180)
			temprot.z-=360;

		// Using deltaTime as the Lerp factor closes that fraction of the remaining gap each frame.
		// At 60 fps that is about 1/60 of the angle, so the return slows as it nears the start.
		temprot = Vector3.Lerp(temprot, initialrot, Time.deltaTime);
		transform.localEulerAngles = temprot;
	}
}
