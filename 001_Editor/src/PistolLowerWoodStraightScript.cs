/*
 * Animates a clickable lower straight-wood part and the camera through two coroutine chains in
 * which each step lerps over a time-based t and then starts the next step. A left click is
 * accepted only when SecretaryCameraPositionHandlerScript.secondPositionCoroutineCheck is 20 and
 * the first chain has not run. That chain moves the part through three poses while the camera
 * closes in, then moves the camera to two viewpoints and shows lowerWoodStraightGameObject. When
 * LowerWoodStraightColliderScript.objectwhat is 9, Update starts the second chain, which moves the
 * part to two more poses and the camera to a final pose, then sets LowerWoodStraightDoneCheck.
 * Step durations differ, from about 0.5 s to 2.5 s at time scale 1.
 */
using UnityEngine;
using System.Collections;

public class PistolLowerWoodStraightScript : MonoBehaviour {
	
	public GameObject cam;

	/// <summary>
	/// Static and shared by every instance; it becomes 1 when the click chain starts and is never
	/// reset here.
	/// </summary>
	private static int coroutineCheck = 0;
	/// <summary>
	/// Shared guard so that Update starts the second chain only once.
	/// </summary>
	private static int coroutineCheck1 = 0;

	/// <summary>
	/// Markers whose local pose is copied directly as the part's targets, so they line up only when
	/// they share the part's parent.
	/// </summary>
	public GameObject LowerWoodStraightPositionOne;
	public GameObject LowerWoodStraightPositionTwo;
	public GameObject LowerWoodStraightPositionThree;
	public GameObject LowerWoodStraightPositionFive;
	public GameObject LowerWoodStraightPositionSix;

	public GameObject cameraPositionPipePistol;
	public GameObject cameraPositionPipePistol1;
	public GameObject upperFrontPositionCamera;

	/// <summary>
	/// Set to 1 at the end of the second chain; this class only writes it.
	/// </summary>
	public static int LowerWoodStraightDoneCheck;
	public GameObject lowerWoodStraightGameObject;


	public GameObject cameraUpperPositionAfterOrbit;
	
	/// <summary>
	/// Last step: moves and rotates cam to upperFrontPositionCamera over about 2.5 s without
	/// LookAt, so the camera ends with the marker's rotation.
	/// </summary>
	IEnumerator TransitionOfPipesPosition12()
	{
		float t = 0.0f;
		Vector3 startingPos = cam.transform.localPosition;
		Quaternion startingRotation = cam.transform.localRotation;
		while(t < 1.0f)
		{
			// deltaTime already includes timeScale, so speed follows the scale squared; at scale 1
			// and 60 fps this adds about 0.0067 per frame, about 150 frames in all.
			t += Time.deltaTime * (Time.timeScale/2.5f);
			cam.transform.localPosition = Vector3.Lerp(startingPos, upperFrontPositionCamera.transform.localPosition, t);
			cam.transform.localRotation = Quaternion.Lerp(startingRotation, upperFrontPositionCamera.transform.localRotation, t);
			yield return 0;
		}
		
		LowerWoodStraightDoneCheck=1;
		
		
	}
	
	IEnumerator TransitionOfPipesPosition11()
	{
		float t = 0.0f;
		Vector3 startingPos = cam.transform.localPosition;
		while(t < 1.0f)
		{
			t += Time.deltaTime * (Time.timeScale/2f);
			cam.transform.localPosition = Vector3.Lerp(startingPos, cameraPositionPipePistol1.transform.localPosition, t);
			cam.transform.LookAt(transform);
			yield return 0;
		}

		
		StartCoroutine(TransitionOfPipesPosition12());
		
		
	}
	
	/// <summary>
	/// Camera-only move to cameraPositionPipePistol; the log prints only in development builds.
	/// </summary>
	IEnumerator TransitionOfPipesPosition10()
	{
		if(Debug.isDebugBuild)
		{
			Debug.Log("Here!");
		}
		float t = 0.0f;
		Vector3 startingPos = cam.transform.localPosition;
		while(t < 1.0f)
		{
			t += Time.deltaTime * (Time.timeScale/2f);
			cam.transform.localPosition = Vector3.Lerp(startingPos, cameraPositionPipePistol.transform.localPosition, t);
			cam.transform.LookAt(transform);
			yield return 0;
		}
		
		
		StartCoroutine(TransitionOfPipesPosition11());
		
		
	}
	
	/// <summary>
	/// Moves the part to LowerWoodStraightPositionSix in about 1 s at scale 1.
	/// </summary>
	IEnumerator TransitionOfPipesPosition9()
	{
		float t = 0.0f;
		Vector3 startingPos = transform.localPosition;
		Quaternion startingRotation = transform.localRotation;
		while(t < 1.0f)
		{
			t += Time.deltaTime * (Time.timeScale/1f);
			transform.localPosition = Vector3.Lerp(startingPos, LowerWoodStraightPositionSix.transform.localPosition, t);
			transform.localRotation = Quaternion.Lerp(startingRotation, LowerWoodStraightPositionSix.transform.localRotation, t);
			cam.transform.LookAt(transform);
			yield return 0;
		}
		
		StartCoroutine(TransitionOfPipesPosition10());
		
		
	}
	
	/// <summary>
	/// Moves the part to LowerWoodStraightPositionFive; dividing by 0.5 doubles the rate, so it
	/// takes about 0.5 s, for example 30 frames at 60 fps.
	/// </summary>
	IEnumerator TransitionOfPipesPosition8()
	{
		
		float t = 0.0f;
		Vector3 startingPos = transform.localPosition;
		Quaternion startingRotation = transform.localRotation;
		while(t < 1.0f)
		{
			t += Time.deltaTime * (Time.timeScale/0.5f);
			transform.localPosition = Vector3.Lerp(startingPos, LowerWoodStraightPositionFive.transform.localPosition, t);
			// Lerp clamps t to 1, so the overshoot still ends exactly on the marker.
			transform.localRotation = Quaternion.Lerp(startingRotation, LowerWoodStraightPositionFive.transform.localRotation, t);
			cam.transform.LookAt(transform);
			yield return 0;
		}
		
		
		StartCoroutine(TransitionOfPipesPosition9());
		
		
	}
	
	/// <summary>
	/// Entry of the second chain, started from Update.
	/// </summary>
	IEnumerator TransitionOfPipesPosition7()
	{
		// Clears the orbit state that TransitionOfLowerWoodStraightPosition5 set to 1.
		OrbitAroundTheHandleSecretaryCamera.OrbitState=0;
		// Set before the first yield, which StartCoroutine reaches immediately, so Update cannot
		// start a second copy.
		coroutineCheck1 = 1;
		float t = 0.0f;
		Vector3 startingPos = cam.transform.localPosition;
		while(t < 1.0f)
		{
			t += Time.deltaTime * (Time.timeScale/2f);
			cam.transform.localPosition = Vector3.Lerp(startingPos, cameraUpperPositionAfterOrbit.transform.localPosition, t);
			cam.transform.LookAt(transform);
			yield return 0;
		}

		StartCoroutine(TransitionOfPipesPosition8());
		
		
	}
	
	/// <summary>
	/// End of the first chain: moves cam to cameraPositionPipePistol1, then sets both orbit statics
	/// to 1 and shows lowerWoodStraightGameObject.
	/// </summary>
	IEnumerator TransitionOfLowerWoodStraightPosition5()
	{
		
		float t = 0.0f;
		Vector3 startingPos = cam.transform.localPosition;
		while(t < 1.0f)
		{
			t += Time.deltaTime * (Time.timeScale/2f);
			cam.transform.localPosition = Vector3.Lerp(startingPos, cameraPositionPipePistol1.transform.localPosition, t);
			cam.transform.LookAt(transform);
			yield return 0;
		}
		
		OrbitAroundTheHandleSecretaryCamera.OrbitState=1;
		OrbitAroundTheHandleSecretaryCamera.internalcheck = 1;
		
		lowerWoodStraightGameObject.SetActive(true);
		
		
	}
	
	/// <summary>
	/// Moves only the camera; the part stays at LowerWoodStraightPositionThree.
	/// </summary>
	IEnumerator TransitionOfLowerWoodStraightPosition4()
	{
		
		float t = 0.0f;
		Vector3 startingPos = cam.transform.localPosition;
		while(t < 1.0f)
		{
			t += Time.deltaTime * (Time.timeScale/2f);
			cam.transform.localPosition = Vector3.Lerp(startingPos, cameraPositionPipePistol.transform.localPosition, t);
			cam.transform.LookAt(transform);
			yield return 0;
		}
		
		StartCoroutine(TransitionOfLowerWoodStraightPosition5());
		
		
	}
	
	
	/// <summary>
	/// Third part pose in about 1 s; the camera lerps with the full t, so at t of 1 it reaches the
	/// part's final local position.
	/// </summary>
	IEnumerator TransitionOfLowerWoodStraightPosition3()
	{
		
		float t = 0.0f;
		Vector3 startingPos = transform.localPosition;
		Vector3 startingPosCam = cam.transform.localPosition;
		Quaternion startingRotation = transform.localRotation;
		while(t < 1.0f)
		{
			t += Time.deltaTime * (Time.timeScale/1f);
			transform.localPosition = Vector3.Lerp(startingPos, LowerWoodStraightPositionThree.transform.localPosition, t);
			transform.localRotation = Quaternion.Lerp(startingRotation, LowerWoodStraightPositionThree.transform.localRotation, t);
			// Lerps from the camera's start position toward the part as it moves.
			cam.transform.localPosition = Vector3.Lerp(startingPosCam,transform.localPosition,t);
			cam.transform.LookAt(transform);
			yield return 0;
		}
		
		
		StartCoroutine(TransitionOfLowerWoodStraightPosition4());
		
		
	}
	
	
	IEnumerator TransitionOfLowerWoodStraightPosition2()
	{
		
		float t = 0.0f;
		Vector3 startingPos = transform.localPosition;
		Vector3 startingPosCam = cam.transform.localPosition;
		Quaternion startingRotation = transform.localRotation;
		while(t < 1.0f)
		{
			t += Time.deltaTime * (Time.timeScale/2f);
			transform.localPosition = Vector3.Lerp(startingPos, LowerWoodStraightPositionTwo.transform.localPosition, t);
			transform.localRotation = Quaternion.Lerp(startingRotation, LowerWoodStraightPositionTwo.transform.localRotation, t);
			// Here the camera uses t/2 and ends halfway: a start at 0 and a part ending at 4 leave
			// the camera at 2.
			cam.transform.localPosition = Vector3.Lerp(startingPosCam,transform.localPosition,t/2f);
			cam.transform.LookAt(transform);
			yield return 0;
		}
		
		
		StartCoroutine(TransitionOfLowerWoodStraightPosition3());
		
		
	}
	
	/// <summary>
	/// First step of the click chain; it reaches LowerWoodStraightPositionOne in about 1 s at scale
	/// 1.
	/// </summary>
	IEnumerator TransitionOfLowerWoodStraightPosition1()
	{
		// Set before the first yield so that later clicks cannot restart the chain while it runs.
		coroutineCheck = 1;
		float t = 0.0f;
		Vector3 startingPos = transform.localPosition;
		Quaternion startingRotation = transform.localRotation;
		while(t < 1.0f)
		{
			t += Time.deltaTime * (Time.timeScale/1f);
			transform.localPosition = Vector3.Lerp(startingPos, LowerWoodStraightPositionOne.transform.localPosition, t);
			transform.localRotation = Quaternion.Lerp(startingRotation, LowerWoodStraightPositionOne.transform.localRotation, t);
			cam.transform.LookAt(transform);
			yield return 0;
		}
		
		
		StartCoroutine(TransitionOfLowerWoodStraightPosition2());
		
		
	}
	
	void Update()
	{
		if(Input.GetMouseButtonDown(0))
		{
			if(cam.activeSelf)
			{
				
				// Uses the first Camera on cam or its children to turn the mouse position into a
				// ray.
				Ray ray = cam.GetComponentInChildren<Camera>().ScreenPointToRay(Input.mousePosition);
				
				RaycastHit hit;
				// Tests only this object's own collider, up to 100 units, so objects in front do
				// not block the click.
				if(GetComponent<Collider>().Raycast(ray, out hit,100.0F))
				{
					if(hit.collider.gameObject==gameObject)
					{
						//set audio thing
						if(SecretaryCameraPositionHandlerScript.secondPositionCoroutineCheck == 20 && coroutineCheck==0)
						{
							// Runs only at stage value 20 and before this chain has started;
							// nothing is logged when cam is inactive.
							GetComponent<AudioSource>().Play();
							StartCoroutine(TransitionOfLowerWoodStraightPosition1());
						}
					}
				}
			}
		}

		// Polled every frame; coroutineCheck1 keeps it to one start.
		if(LowerWoodStraightColliderScript.objectwhat==9 && coroutineCheck1==0)
		{
			StartCoroutine(TransitionOfPipesPosition7());	
		}
		
	}
}
