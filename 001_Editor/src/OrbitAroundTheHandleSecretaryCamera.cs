/*
 * Moves the camera around a target transform while OrbitState is 1, in a small state machine held
 * in the static internalcheck. Stage 1 starts a one-second glide to the orbit start; stage 2 marks
 * the glide running; stage 3 is free orbit. Touch swipes or mouse drags then change the yaw x, and
 * the pose is rebuilt each frame. Other scripts reset internalcheck to 1 to restart the glide.
 */
using UnityEngine;
using System.Collections;

public class OrbitAroundTheHandleSecretaryCamera : MonoBehaviour {
	private float x = 0.0f;
	public float xspeed;
	public float yspeed;

	private Touch touch;

	//new changes for changing camera angles
	public float distance;
	public Transform target;
	
	private Rect margin;
	private Quaternion rotation;
	private Quaternion currentRotation;
	private Vector3 position;
	public static int c = 0;
	public static bool isAnimating = false;
	public static int OrbitState = 0 ;
	public static int internalcheck = 1;
	//For checking the mobile is touched or not
	private static bool touchDevice = false;

	void Start () {
		rotation = Quaternion.Euler(0,0,0) * target.rotation;
		// The offset is expressed in the target's frame, so the camera sits 0.15 units behind and
		// 0.01 units above the target, facing as the target faces.
		position = rotation*new Vector3 (0.0f,0.01f,-0.15f)+target.position;
	
	}

	IEnumerator TransitionOfPosition(){
		internalcheck=2;

		float t = 0.0f;
		Vector3 startingPos = transform.position;
		Quaternion startingRotation = transform.rotation;	

		rotation = Quaternion.Euler(0,0,0)* target.rotation;
		position = rotation*new Vector3 (0.0f,0.01f,-0.15f)+target.position;

		while (t < 1.0f)
		{
			
			t += Time.deltaTime * (Time.timeScale/1f);
			transform.position = Vector3.Lerp(startingPos,position,t);
			transform.rotation = Quaternion.Lerp(startingRotation,rotation,t);
			yield return 0;
		}
		x=0.0f;
		// Setting x to zero before entering stage 3 makes the orbit start from the target's own
		// facing.
		internalcheck=3;
	}
	

	void Update () { 
		if(OrbitState==1){
					if(internalcheck==1){				
						StartCoroutine(TransitionOfPosition());
					}else if(internalcheck==3){
						margin = new Rect(0,0,Screen.width,Screen.height);
						//New Code for Adding multitouch ... 
						int i=Input.touchCount;
						for (int j=0;j<i;j++)
						{
							touch=Input.GetTouch(j);
							if(margin.Contains(touch.position)){
								// Once any touch is seen, this static stays true, and mouse drags
								// are ignored from then on.
								touchDevice=true;
								// A horizontal swipe of 50 pixels adds 50 × 6 × 0.02 = 6 degrees
								// of yaw.
								x+=touch.deltaPosition.x*6.0f*0.02f;
							}
						}
						
						// The pose is rebuilt from the target every frame, so the camera follows
						// the target if it moves.
						rotation=Quaternion.Euler(0,x,0)*target.rotation;
						position = rotation*new Vector3 (0.0f,0.01f,-0.15f)+target.position;
						transform.rotation = rotation;
						transform.position = position;
					}

		}
		

	}

	void OnMouseDrag(){
		if(internalcheck==3 && !(touchDevice)){
			// Unity calls this only while a mouse press that began on this object's collider is
			// held. Each unit of Mouse X adds 1.8 degrees.
			x += Input.GetAxis ("Mouse X") * 90.0f * 0.02f;
		}
	}

}
