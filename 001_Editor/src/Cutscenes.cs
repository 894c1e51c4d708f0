/*
 * While cutscene is set and fpcam is active, hides invarr, turns this object's yaw toward
 * lookobject and eases the camera's pitch toward 10 degrees. Once cutscenetime seconds pass from
 * the recorded start it ends the cutscene and shows invarr again; settime makes the next such
 * frame record that start.
 */
using UnityEngine;

public class Cutscenes : MonoBehaviour {

	public GameObject fpcam;
	
	static GameObject _lookobject;
  	public static GameObject lookobject {
    	get { return _lookobject; }
    	set { _lookobject = value; }
  	}
	
	public static bool cutscene;
	
	public static float cutscenetime;
	
	public static bool settime;
	public static float cutscenestarttime;
	
	
	public GameObject invarr;
	
	Quaternion newrot;
	
	float yrot;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		
		if(fpcam.activeSelf && cutscene)
		{
			if(invarr.activeSelf)
			{
				invarr.SetActive(false);
			}
		
			if(settime)
			{
				cutscenestarttime = Time.time;
				settime = false;
			}
		
			newrot = Quaternion.LookRotation(lookobject.transform.position - transform.position , Vector3.forward);
		
			newrot.x = 0;
			newrot.z = 0;
		
			transform.rotation = Quaternion.Slerp(transform.rotation , newrot , Time.deltaTime);
			
			
			yrot = fpcam.transform.localEulerAngles.x;
			
			// Euler x comes back in 0–360; 350 becomes -10, so the lerp toward 10 goes up through
			// 0 rather than down across 180.
			if(yrot > 180)
			{
				yrot -= 360;
			}
			
			yrot = Mathf.Lerp(yrot , 10  , Time.deltaTime);
			
			fpcam.transform.localRotation = Quaternion.Euler(yrot , 0, 0);
			
			if(Time.time - cutscenestarttime > cutscenetime)
			{
				cutscene = false;	
				invarr.SetActive(true);
				
				
				
			}
		
		}
		
	}
}
