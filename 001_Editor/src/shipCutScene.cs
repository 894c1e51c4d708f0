/*
 * Camera cutscene for the ship scenes, driven through static fields. Other code sets lookobject,
 * cutscenetime and settime, then sets cutscene. While the first-person camera is active, Update
 * turns this object toward the target about the vertical axis and eases the camera's pitch toward
 * 10 degrees. After cutscenetime seconds it ends the cutscene and shows the inventory arrow again.
 */
using UnityEngine;

public class shipCutScene : MonoBehaviour
{
	public GameObject fpcam;

	public static GameObject lookobject;
	
	public static bool cutscene;
	
	public static float cutscenetime;
	
	public static float cutscenestarttime;

	public static bool settime;

	public GameObject invarr;

	private Quaternion newrot;

	private float yrot;

	// Use this for initialization
	void Start () 
	{
	}

	// Update is called once per frame
	void Update () 
	{
		if(fpcam.activeSelf)
		{
			if(cutscene)
			{
				if(invarr.activeSelf)
				{
					invarr.SetActive(false);
				}

				// settime makes the first frame stamp the start time, so a caller can restart the
				// timer by setting it again.
				if(settime)
				{
					cutscenestarttime = Time.time;
					settime = false;
				}

				newrot = Quaternion.LookRotation(lookobject.transform.position - transform.position);
				newrot.z = 0;
				newrot.x = 0;
				transform.rotation = Quaternion.Slerp(transform.rotation, newrot, Time.deltaTime);
				
				// localEulerAngles.x runs from 0 to 360; values above 180 are shifted so 350
				// becomes -10 and the lerp to 10 takes the short way.
				yrot = fpcam.transform.localEulerAngles.x;
				
				if(yrot > 180)
				{
					yrot -= 360;
				}
				
				yrot = Mathf.Lerp(yrot, 10, Time.deltaTime);
				fpcam.transform.localRotation = Quaternion.Euler(yrot, 0, 0);
				
				// When cutscenetime is 4 and the cutscene starts at t=12, it ends on the first
				// frame after t=16.
				if(Time.time - cutscenestarttime > cutscenetime)
				{
					cutscene = false;

					invarr.SetActive(true);
				}
			}
		}
		

	}
}
