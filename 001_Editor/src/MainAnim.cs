/*
 * Runs a scripted camera and animation sequence as a chain of one-way flags checked every frame in
 * Update. Each stage waits on a trigger (a CamSwitch flag, the camera's arrival or the end of a
 * clip), plays a clip or glides cam to a resting point (iniPos or iniPos2) and on to the next
 * view, snapping once within 0.01 units and setting the next flag. Two doors are eased open toward
 * -75 degrees after clips AnimF and AnimI. Once the second door is open and the camera is back at
 * iniPos, the puzzle is solved and the orbit script and gem collider are enabled.
 */
using UnityEngine;

public class MainAnim: MonoBehaviour
{
	public CameraAnimation camAnim;
	public CamSwitchA switchA;
	public CamSwitchB switchB;
	public CamSwitchD switchD;
	public CamSwitchKey2 switchKey2;
	public CamSwitchF switchF;
	public CamSwitchH switchH;
	public MiniCastleChPaCamMove script;
	
	public GameObject cam;
	public GameObject iniPos;
	public GameObject camPosB;
	public GameObject camPosKey1;
	public GameObject camPosD;
	public GameObject camPosE;
	public GameObject key2;
	public GameObject camPosF;
	public GameObject doorF;
	public GameObject camPosH;
	public GameObject camPosWindow;
	public GameObject iniPos2;
	public GameObject camPosI;
	public GameObject door2;

	
	public Transform key1LookAt;
	public Transform iniLookAt;
	public Transform DLookAt;
	public Transform ELookAt;
	public Transform FLookAt;
	public Transform HLookAt;
	public Transform windowLookAt;
	public Transform ILookAt;
	
	/// <summary>
	/// Each lerpX flag means the camera reached the resting point and may head for view X; gotoX
	/// means it arrived. None is cleared here, so each move runs once.
	/// </summary>
	public bool lerpB = false;
	public bool gotoB = false;
	
	public bool lerpKey1 = false;
	public bool gotoKey1 = false;
	
	public bool lerpD = false;
	public bool gotoD = false;
	
	public bool lerpE = false;
	public bool gotoE = false;
	
	public bool lerpF = false;
	public bool gotoF = false;
	
	public bool lerpH = false;
	public bool gotoH = false;
	
	public bool lerpWindow = false;
	public bool gotoWindow = false;
	
	public bool lerpI = false;
	public bool gotoI = false;
	
	public bool lerpFinal = false;
	
	
	/// <summary>
	/// Each playAnimX flag records that clip X was started, so Play is not called again each frame
	/// while its trigger stays true.
	/// </summary>
	public bool playAnimA = false;
	public bool playAnimB = false;
	public bool playAnimKey1 = false;
	public bool playAnimD = false;
	public bool playAnimE = false;
	public bool playAnimF = false;
	public bool playAnimWindow = false;
	public bool playAnimI = false;
	
	/// <summary>
	/// Target local angles for doorF; its y is compared in the -180 to 180 range produced in
	/// Update.
	/// </summary>
	public Vector3 doorLimit = new Vector3(0,-75,0);
	public Vector3 doorAngle;
	public bool doorOpen = false;
	
	public Vector3 door2Limit = new Vector3(0,-75,0);
	public Vector3 door2Angle;
	public bool door2Open = false;
	
	/// <summary>
	/// Its collider is turned on only at the end of the sequence.
	/// </summary>
	public GameObject gemStone;
	
	private Quaternion look;
	
	void Start()
		{
		}
	
	void Update()
		{
			
			// Stage A starts once the intro camera animation has stopped and switchA reports
			// gotoA.
			if (!camAnim.playCam && switchA.gotoA && !playAnimA)
			{
				animation.Play("AnimA");
				playAnimA = true;
			}
		
			
			if (playAnimA && !animation.isPlaying && !lerpB)
			{
				
		
				// Lerp by deltaTime*2 closes a fixed share of the remaining gap each frame, about
				// 3.3% at 60 fps, so the approach slows and relies on the 0.01 snap to finish
				// exactly.
				cam.transform.position = Vector3.Lerp(cam.transform.position, iniPos.transform.position, Time.deltaTime*2f);
			
				// Rotation is slerped as a quaternion, so a pair like 350 and 10 takes the short
				// way round.
				cam.transform.localRotation = Quaternion.Slerp(cam.transform.localRotation, iniPos.transform.localRotation, Time.deltaTime*2f);
			
				if (Vector3.Distance(cam.transform.position, iniPos.transform.position) < 0.01f)
				{
					cam.transform.position = iniPos.transform.position;
				
					if (Quaternion.Angle(cam.transform.localRotation, iniPos.transform.localRotation) < 0.01f)
					{
						cam.transform.localRotation = iniPos.transform.localRotation;
					}
				}
				
				// Exact equality on position and euler angles only holds after both snaps, so
				// lerpB waits until both have landed.
				if (cam.transform.position == iniPos.transform.position && cam.transform.localEulerAngles == iniPos.transform.localEulerAngles)
				{
					lerpB = true;
				}
			}
			
			
			
			
			
			if (lerpB && !gotoB)
			{

				
				cam.transform.position = Vector3.Lerp(cam.transform.position, camPosB.transform.position, Time.deltaTime*2f);
			
				cam.transform.localRotation = Quaternion.Slerp(cam.transform.localRotation, camPosB.transform.localRotation, Time.deltaTime*2f);
			
				if (Vector3.Distance(cam.transform.position, camPosB.transform.position) < 0.01f)
				{
					cam.transform.position = camPosB.transform.position;
				
					if (Quaternion.Angle(cam.transform.localRotation, camPosB.transform.localRotation) < 0.01f)
					{
						cam.transform.localRotation = camPosB.transform.localRotation;
					}
				}
				
				if (cam.transform.position == camPosB.transform.position && cam.transform.localEulerAngles == camPosB.transform.localEulerAngles)
				{
					gotoB = true;
				}
			}
		
		
			
			if (switchB.startAnimB && !playAnimB)
			{
				animation.Play("AnimB");
				playAnimB = true;
			}
				
			if (playAnimB && !animation.isPlaying && !lerpKey1)
			{
				cam.transform.position = Vector3.Lerp(cam.transform.position, iniPos.transform.position, Time.deltaTime*2f);
			
				cam.transform.localRotation = Quaternion.Slerp(cam.transform.localRotation, iniPos.transform.localRotation, Time.deltaTime*2f);
			
				if (Vector3.Distance(cam.transform.position, iniPos.transform.position) < 0.01f)
				{
					cam.transform.position = iniPos.transform.position;
				
					if (Quaternion.Angle(cam.transform.localRotation, iniPos.transform.localRotation) < 0.01f)
					{
						cam.transform.localRotation = iniPos.transform.localRotation;
					}
					
					// Until both snaps land, the lerp and slerp keep running each frame.
					if (cam.transform.position == iniPos.transform.position && cam.transform.localEulerAngles == iniPos.transform.localEulerAngles)
					{
						lerpKey1 = true;
					}
				}
			}
			
			
			if (lerpKey1 && !gotoKey1)
			{
				cam.transform.position = Vector3.Lerp(cam.transform.position, camPosKey1.transform.position, Time.deltaTime*2f);
		
				// From here on the camera is aimed with LookAt at a target each frame instead of
				// slerping toward the waypoint's rotation.
				cam.transform.LookAt(key1LookAt);
			
				if (Vector3.Distance(cam.transform.position, camPosKey1.transform.position) < 0.01f)
				{
					cam.transform.position = camPosKey1.transform.position;
				}
				
				if (cam.transform.position == camPosKey1.transform.position)
				{
					gotoKey1 = true;
				}
			}
			
			// AnimKey1 plays as soon as the camera reaches camPosKey1.
			if (gotoKey1 && !playAnimKey1)
			{
				animation.Play("AnimKey1");
				playAnimKey1 = true;
			}
			
			// This return to iniPos aims at iniLookAt, so rotation follows that target rather than
			// iniPos's own rotation.
			if (playAnimKey1 && !animation.isPlaying && !lerpD)
			{
				cam.transform.position = Vector3.Lerp(cam.transform.position, iniPos.transform.position, Time.deltaTime*2f);
			
				cam.transform.LookAt(iniLookAt);
			
				if (Vector3.Distance(cam.transform.position, iniPos.transform.position) < 0.01f)
				{
					cam.transform.position = iniPos.transform.position;
			
		
					if (cam.transform.position == iniPos.transform.position)
					{
						lerpD = true;
					}
				}
			}
			
			
			
			if (lerpD && !gotoD)
			{
				cam.transform.position = Vector3.Lerp(cam.transform.position, camPosD.transform.position, Time.deltaTime*2f);
		
				cam.transform.LookAt(DLookAt);
			
				if (Vector3.Distance(cam.transform.position, camPosD.transform.position) < 0.01f)
				{
					cam.transform.position = camPosD.transform.position;
				}
				
				if (cam.transform.position == camPosD.transform.position)
				{
					gotoD = true;
				}
			}
			
			
			
			
			// Stage D waits only on switchD.startAnimD; gotoD is not part of the condition.
			if (switchD.startAnimD && !playAnimD)
			{
				animation.Play("AnimD");
				playAnimD = true;
			}
			
			
			if (playAnimD && !animation.isPlaying && !lerpE)
			{
				cam.transform.position = Vector3.Lerp(cam.transform.position, iniPos.transform.position, Time.deltaTime*2f);
			
				cam.transform.localRotation = Quaternion.Slerp(cam.transform.localRotation, iniPos.transform.localRotation, Time.deltaTime*2f);
			
				if (Vector3.Distance(cam.transform.position, iniPos.transform.position) < 0.01f)
				{
					cam.transform.position = iniPos.transform.position;
					
					if (Quaternion.Angle(cam.transform.localRotation, iniPos.transform.localRotation) < 0.01f)
					{
						cam.transform.localRotation = iniPos.transform.localRotation;
					}
				
			
					if (cam.transform.position == iniPos.transform.position && cam.transform.localEulerAngles == iniPos.transform.localEulerAngles)
					{
						lerpE = true;
					}
				}
			}
			
			
			
			if (lerpE && !gotoE)
			{
				cam.transform.position = Vector3.Lerp(cam.transform.position, camPosE.transform.position, Time.deltaTime*2f);
		
				cam.transform.LookAt(ELookAt);
			
				if (Vector3.Distance(cam.transform.position, camPosE.transform.position) < 0.01f)
				{
					cam.transform.position = camPosE.transform.position;
				}
				
				if (cam.transform.position == camPosE.transform.position)
				{
					gotoE = true;
				}
			}
			
			// AnimE plays as soon as the camera reaches camPosE.
			if (gotoE && !playAnimE)
			{
				animation.Play("AnimE");
				playAnimE = true;
			}
			
			
			
			
			// Taking key2 sends the camera back to iniPos, then on to view F.
			if (switchKey2.takeKey2 && !lerpF)
			{
					
				cam.transform.position = Vector3.Lerp(cam.transform.position, iniPos.transform.position, Time.deltaTime*2f);
		
				cam.transform.LookAt(iniLookAt);
			
				if (Vector3.Distance(cam.transform.position, iniPos.transform.position) < 0.01f)
				{
					cam.transform.position = iniPos.transform.position;
				}
				
				if (cam.transform.position == iniPos.transform.position)
				{
					lerpF = true;
				}
			}
			
			
			
			if (lerpF && !gotoF)
			{
				cam.transform.position = Vector3.Lerp(cam.transform.position, camPosF.transform.position, Time.deltaTime*2f);
		
				cam.transform.LookAt(FLookAt);
			
				if (Vector3.Distance(cam.transform.position, camPosF.transform.position) < 0.01f)
				{
					cam.transform.position = camPosF.transform.position;
				}
				
				if (cam.transform.position == camPosF.transform.position)
				{
					gotoF = true;
				}
			}
			
			
			// Key2 is shown as AnimF starts, but its collider is disabled, so this script leaves
			// it unclickable.
			if (switchF.playAnimF && !playAnimF)
			{
				animation.Play("AnimF");
				key2.SetActive(true);
				key2.collider.enabled = false;
				playAnimF = true;
			}
			
			
			if (playAnimF && !animation.isPlaying)
				{
				
					// Euler y is read back in 0 to 360; shifting values above 180 down by 360 lets
					// the lerp toward -75 go the short way, e.g. 300 becomes -60.
					doorAngle = doorF.transform.localEulerAngles;
					
					if (doorAngle.y > 180)
					{
						doorAngle.y -= 360;
					}
							
					if (playAnimF)
					{
						// Lerping by deltaTime closes about 1.7% of the gap per frame at 60 fps,
						// so the door eases open.
						doorF.transform.localEulerAngles = Vector3.Lerp(doorAngle, doorLimit, Time.deltaTime);
					}
				}
				
			// Before AnimF ends doorAngle is still the zero vector, 75 from doorLimit, so doorOpen
			// stays false; once set it is never cleared.
			if (Vector3.Distance(doorAngle, doorLimit) < 0.1f)
				{
					doorOpen = true;
				}
				
			// After the door opens, the camera backs off to the second resting point iniPos2
			// before heading to view H.
			if (doorOpen && !lerpH)
				{


					cam.transform.position = Vector3.Lerp(cam.transform.position, iniPos2.transform.position, Time.deltaTime*2f);
			
					cam.transform.LookAt(iniLookAt);
			
					if (Vector3.Distance(cam.transform.position, iniPos2.transform.position) < 0.01f)
					{
						cam.transform.position = iniPos2.transform.position;
					
						if (cam.transform.position == iniPos2.transform.position)
						{
							lerpH = true;
						}
					}
				}
				
			if (lerpH && !gotoH)
				{
					cam.transform.position = Vector3.Lerp(cam.transform.position, camPosH.transform.position, Time.deltaTime*2f);
		
					cam.transform.LookAt(HLookAt);
			
					if (Vector3.Distance(cam.transform.position, camPosH.transform.position) < 0.01f)
					{
						cam.transform.position = camPosH.transform.position;
					}
				
					if (cam.transform.position == camPosH.transform.position)
					{
						gotoH = true;
					}
				}
				
				
			// switchH.pushed sends the camera back to iniPos2 and then to the window view.
			if (switchH.pushed && !lerpWindow)
				{
					cam.transform.position = Vector3.Lerp(cam.transform.position, iniPos2.transform.position, Time.deltaTime*2f);
		
					cam.transform.LookAt(iniLookAt);
			
					if (Vector3.Distance(cam.transform.position, iniPos2.transform.position) < 0.01f)
					{
						cam.transform.position = iniPos2.transform.position;
					
						if (cam.transform.position == iniPos2.transform.position)
						{
							lerpWindow = true;
						}
					}
				}
				
			if (lerpWindow && !gotoWindow)
				{
					
					cam.transform.position = Vector3.Lerp(cam.transform.position, camPosWindow.transform.position, Time.deltaTime*2f);
		
					cam.transform.LookAt(windowLookAt);
			
					if (Vector3.Distance(cam.transform.position, camPosWindow.transform.position) < 0.01f)
					{
						cam.transform.position = camPosWindow.transform.position;
					}
				
					if (cam.transform.position == camPosWindow.transform.position)
					{
						gotoWindow = true;
					}
				}
			
			// The window stage plays the clip named AnimH.
			if (gotoWindow && !playAnimWindow)
				{
					animation.Play("AnimH");
					playAnimWindow = true;
				}
				
				
			if (playAnimWindow && !animation.isPlaying && !lerpI)
				{
				
					cam.transform.position = Vector3.Lerp(cam.transform.position, iniPos2.transform.position, Time.deltaTime*2f);
		
					cam.transform.LookAt(iniLookAt);
			
					if (Vector3.Distance(cam.transform.position, iniPos2.transform.position) < 0.01f)
					{
						cam.transform.position = iniPos2.transform.position;
					
						if (cam.transform.position == iniPos2.transform.position)
						{
							lerpI = true;
						}
					}
								
				}
				
				
			// The move to camPosI sets no rotation, so the camera keeps the aim left by the
			// iniLookAt step.
			if (lerpI && !gotoI)
				{
				
					cam.transform.position = Vector3.Lerp(cam.transform.position, camPosI.transform.position, Time.deltaTime*2f);
		
					if (Vector3.Distance(cam.transform.position, camPosI.transform.position) < 0.01f)
					{
						cam.transform.position = camPosI.transform.position;
					}
				
					if (cam.transform.position == camPosI.transform.position)
					{
						gotoI = true;
					}
					
				}
				
			if (gotoI && !playAnimI)
				{
					animation.Play("AnimI");
				
					playAnimI = true;
				}	
				
			if (playAnimI && !animation.isPlaying)
				{
	
				
					// The second door uses the same wrap and easing as doorF, toward door2Limit.
					door2Angle = door2.transform.localEulerAngles;
					
					if (door2Angle.y > 180)
					{
						door2Angle.y -= 360;
					}
							
					if (playAnimI)
					{
						door2.transform.localEulerAngles = Vector3.Lerp(door2Angle, door2Limit, Time.deltaTime);
					}
				}
				
			// As with the first door, door2Angle stays zero until AnimI finishes, keeping
			// door2Open false.
			if (Vector3.Distance(door2Angle, door2Limit) < 0.1f)
				{
					door2Open = true;
				}
				
				
				
				
			// The final return goes to iniPos, not iniPos2.
			if (door2Open && !lerpFinal)
				{
				
				
					cam.transform.position = Vector3.Lerp(cam.transform.position, iniPos.transform.position, Time.deltaTime*2f);
		
					cam.transform.LookAt(iniLookAt);
			
					if (Vector3.Distance(cam.transform.position, iniPos.transform.position) < 0.01f)
					{
						cam.transform.position = iniPos.transform.position;
					
						if (cam.transform.position == iniPos.transform.position)
						{
							lerpFinal = true;
						}
					}
								
				}
				
			if (lerpFinal)
				{
					
					// This block runs on every frame once lerpFinal is set; GetComponent returns
					// null when no PuzzleElementController is attached, which skips the call.
					if (this.GetComponent<PuzzleElementController>()!= null)
					{
						this.GetComponent<PuzzleElementController>().SolvePuzzle();
					}
					
					// Enabling MiniCastleChPaCamMove starts its touch-driven orbit of the camera.
					script.enabled=true;
					gemStone.collider.enabled=true;
					
				}
				
		}
		
}
