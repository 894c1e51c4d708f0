/*
 * Animates a clickable lower round-wood part and the camera through two coroutine chains in which
 * each step lerps over a time-based t and then starts the next step. A left click is accepted only
 * when SecretaryCameraPositionHandlerScript.secondPositionCoroutineCheck is 28 and the first chain
 * has not run. That chain moves the part through three poses, moves the camera to two viewpoints,
 * sets the OrbitAroundTheHandleSecretaryCamera statics and shows RoundWoodGameObject. When
 * LowerRoundWoodColliderScript.objectwhat is 13, Update starts the second chain, which moves the
 * camera and the part again and ends by setting RoundWoodDoneCheck and the orbit statics to 1.
 */
using UnityEngine;
using System.Collections;

public class PistolLowerRoundWoodScript : MonoBehaviour {
	
	public GameObject cam;
	
	/// <summary>
	/// Public and static, so all instances share it and other classes can read or change it; it
	/// becomes 1 once the click chain starts.
	/// </summary>
	public static int coroutineCheck = 0;
	/// <summary>
	/// Shared guard for the second chain; it is 1 once that chain starts.
	/// </summary>
	private static int coroutineCheck1 = 0;
	
	/// <summary>
	/// Markers whose local pose is copied directly as the part's targets, so they must share the
	/// part's parent to line up in the world.
	/// </summary>
	public GameObject RoundWoodPositionOne;
	public GameObject RoundWoodPositionTwo;
	public GameObject RoundWoodPositionThree;
	public GameObject RoundWoodPositionFive;
	public GameObject RoundWoodPositionSix;
	
	public GameObject cameraPositionPipePistol;
	public GameObject cameraPositionPipePistol1;

	/// <summary>
	/// Set to 1 when the second chain ends; this class only writes it.
	/// </summary>
	public static int RoundWoodDoneCheck;
	public GameObject RoundWoodGameObject;

	public GameObject cameraUpperPositionAfterOrbit;
	
	
	/// <summary>
	/// Final step: moves the camera to cameraPositionPipePistol1, then marks completion and sets
	/// OrbitState and internalcheck back to 1; unlike the end of the first chain, nothing is
	/// activated.
	/// </summary>
	IEnumerator TransitionOfPipesPosition11()
	{
		float t = 0.0f;
		Vector3 startingPos = cam.transform.localPosition;
		while(t < 1.0f)
		{
			// deltaTime is already scaled by timeScale, so this advances with the square of the
			// scale; at scale 1 it takes about 2 s, for example 120 frames at 60 fps.
			t += Time.deltaTime * (Time.timeScale/2f);
			cam.transform.localPosition = Vector3.Lerp(startingPos, cameraPositionPipePistol1.transform.localPosition, t);
			cam.transform.LookAt(transform);
			yield return 0;
		}

		RoundWoodDoneCheck=1;
		OrbitAroundTheHandleSecretaryCamera.OrbitState=1;
		OrbitAroundTheHandleSecretaryCamera.internalcheck = 1;
		
		
	}
	
	/// <summary>
	/// Camera-only move to cameraPositionPipePistol; the log appears only in development builds.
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
	/// Moves the part to RoundWoodPositionSix while the camera keeps facing it.
	/// </summary>
	IEnumerator TransitionOfPipesPosition9()
	{
		float t = 0.0f;
		Vector3 startingPos = transform.localPosition;
		Quaternion startingRotation = transform.localRotation;
		while(t < 1.0f)
		{
			t += Time.deltaTime * (Time.timeScale/2f);
			// Lerp clamps t to 1, so the last frame's overshoot still ends exactly on the marker.
			transform.localPosition = Vector3.Lerp(startingPos, RoundWoodPositionSix.transform.localPosition, t);
			transform.localRotation = Quaternion.Lerp(startingRotation, RoundWoodPositionSix.transform.localRotation, t);
			cam.transform.LookAt(transform);
			yield return 0;
		}


		StartCoroutine(TransitionOfPipesPosition10());

		
	}
	
	/// <summary>
	/// Moves the part to RoundWoodPositionFive, starting from the pose where the first chain left
	/// it.
	/// </summary>
	IEnumerator TransitionOfPipesPosition8()
	{
		
		float t = 0.0f;
		Vector3 startingPos = transform.localPosition;
		Quaternion startingRotation = transform.localRotation;
		while(t < 1.0f)
		{
			t += Time.deltaTime * (Time.timeScale/2f);
			transform.localPosition = Vector3.Lerp(startingPos, RoundWoodPositionFive.transform.localPosition, t);
			transform.localRotation = Quaternion.Lerp(startingRotation, RoundWoodPositionFive.transform.localRotation, t);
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
		// Clears the orbit state that TransitionOfRoundWoodPosition5 set to 1, until
		// TransitionOfPipesPosition11 sets it again.
		OrbitAroundTheHandleSecretaryCamera.OrbitState=0;
		// StartCoroutine runs up to the first yield immediately, so this is set before Update's
		// next frame and blocks duplicate starts.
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
	/// to 1 and shows RoundWoodGameObject.
	/// </summary>
	IEnumerator TransitionOfRoundWoodPosition5()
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
		
		RoundWoodGameObject.SetActive(true);
		
		
	}
	
	/// <summary>
	/// Moves only the camera; the part stays at RoundWoodPositionThree.
	/// </summary>
	IEnumerator TransitionOfRoundWoodPosition4()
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

		StartCoroutine(TransitionOfRoundWoodPosition5());


	}
	
	
	/// <summary>
	/// Third part pose; the camera only turns to follow the part.
	/// </summary>
	IEnumerator TransitionOfRoundWoodPosition3()
	{
		
		float t = 0.0f;
		Vector3 startingPos = transform.localPosition;
		Quaternion startingRotation = transform.localRotation;
		while(t < 1.0f)
		{
			t += Time.deltaTime * (Time.timeScale/2f);
			transform.localPosition = Vector3.Lerp(startingPos, RoundWoodPositionThree.transform.localPosition, t);
			transform.localRotation = Quaternion.Lerp(startingRotation, RoundWoodPositionThree.transform.localRotation, t);
			cam.transform.LookAt(transform);
			yield return 0;
		}
		

		StartCoroutine(TransitionOfRoundWoodPosition4());
		
		
	}
	
	
	IEnumerator TransitionOfRoundWoodPosition2()
	{
		
		float t = 0.0f;
		Vector3 startingPos = transform.localPosition;
		Vector3 startingPosCam = cam.transform.localPosition;
		Quaternion startingRotation = transform.localRotation;
		while(t < 1.0f)
		{
			t += Time.deltaTime * (Time.timeScale/2f);
			transform.localPosition = Vector3.Lerp(startingPos, RoundWoodPositionTwo.transform.localPosition, t);
			transform.localRotation = Quaternion.Lerp(startingRotation, RoundWoodPositionTwo.transform.localRotation, t);
			// The camera chases the moving part with t/1.5 and ends two thirds of the way: a start
			// at 0 and a part ending at 3 leave the camera at 2.
			cam.transform.localPosition = Vector3.Lerp(startingPosCam,transform.localPosition,t/1.5f);
			cam.transform.LookAt(transform);
			yield return 0;
		}
		
		
		StartCoroutine(TransitionOfRoundWoodPosition3());
		
		
	}
	
	/// <summary>
	/// First step of the click chain; it reaches RoundWoodPositionOne in about 1 s at scale 1.
	/// </summary>
	IEnumerator TransitionOfRoundWoodPosition1()
	{
		// Set before the first yield so that repeated clicks cannot start the chain again.
		coroutineCheck = 1;
		float t = 0.0f;
		Vector3 startingPos = transform.localPosition;
		Quaternion startingRotation = transform.localRotation;
		while(t < 1.0f)
		{
			t += Time.deltaTime * (Time.timeScale/1f);
			transform.localPosition = Vector3.Lerp(startingPos, RoundWoodPositionOne.transform.localPosition, t);
			transform.localRotation = Quaternion.Lerp(startingRotation, RoundWoodPositionOne.transform.localRotation, t);
			cam.transform.LookAt(transform);
			yield return 0;
		}
		
		
		StartCoroutine(TransitionOfRoundWoodPosition2());
		
		
	}
	
	void Update()
	{
		if(Input.GetMouseButtonDown(0))
		{
			if(cam.activeSelf)
			{
				
				Ray ray = cam.GetComponentInChildren<Camera>().ScreenPointToRay(Input.mousePosition);
				
				RaycastHit hit;
				// Tests only this object's collider, up to 100 units, so objects in front do not
				// block the click.
				if(GetComponent<Collider>().Raycast(ray, out hit,100.0F))
				{
					if(hit.collider.gameObject==gameObject)
					{
						//set audio thing

						if(SecretaryCameraPositionHandlerScript.secondPositionCoroutineCheck == 28 && coroutineCheck==0)
						{
							
							// Runs only at stage value 28 and before the chain has started.
							GetComponent<AudioSource>().Play();
							if(Debug.isDebugBuild)
							{
								Debug.Log("Hi!");
							}
							StartCoroutine(TransitionOfRoundWoodPosition1());
						}
					}
				}
			}
			else
			{
				if(Debug.isDebugBuild)
				{
					Debug.Log("Camera is disabled");
				}
			}
		}

		// Polled every frame; coroutineCheck1 limits the second chain to one start.
		if(LowerRoundWoodColliderScript.objectwhat==13 && coroutineCheck1==0)
		{
			StartCoroutine(TransitionOfPipesPosition7());	
		}
		
	}
}
