/*
 * Runs a two-stage camera cutscene. Update starts the first move once, because coroutineOne is
 * cleared at once. The camera glides to MainCameraPositionTwo in 3 s, then to
 * MainCameraPositionLast in 4 s at timeScale 1. Along the way it sets
 * screenFaderScript.sceneStarts to 1 and then 2. About 1.3 s after the last move it swaps the
 * Roman army camera for the Goth one.
 */
using UnityEngine;
using System.Collections;

public class MainCameraCutsceneScript : MonoBehaviour 
{
	public static int RomanArmyMainCameraOneDoneCheck;
	public GameObject RomanArmyDisabledGroup, GothArmyCamera, RomanArmyCamera;
	public GameObject MainCameraPositionTwo, MainCameraPositionLast;
	
	bool coroutineOne = true;
	
	void RomanArmyDisabled()
	{
		RomanArmyDisabledGroup.SetActive(false);
		RomanArmyCamera.SetActive(false);
		// Other scripts can read this static value to learn that the first camera stage is
		// finished.
		RomanArmyMainCameraOneDoneCheck = 1;
		GothArmyCamera.SetActive(true);
	}
	
	IEnumerator TransitionOfPipesPosition12()
	{
		coroutineOne = false;
		float t = 0f;
		Vector3 startingPos = transform.localPosition;
		Quaternion startingRot = transform.localRotation;
		while (t<1f)
		{
			t+=Time.deltaTime * (Time.timeScale)/4f;
			// t can pass 1 on the last frame, but Lerp clamps it, so the camera ends exactly on
			// the target.
			transform.localPosition = Vector3.Lerp(startingPos, MainCameraPositionLast.transform.localPosition, t);
			transform.localRotation = Quaternion.Lerp(startingRot, MainCameraPositionLast.transform.localRotation, t);
			yield return 0;
		}
		
		screenFaderScript.sceneStarts = 2;
		
		
		// The army swap is delayed by 1.3 s after the camera reaches its last position.
		Invoke("RomanArmyDisabled", 1.3f);
	}
	
	IEnumerator TransitionOfPipesPosition11()
	{
		coroutineOne = false;
		screenFaderScript.sceneStarts = 1;
		float t = 0f;
		Vector3 startingPos = transform.localPosition;
		Quaternion startingRot = transform.localRotation;
		while (t<1f)
		{
			t+=Time.deltaTime * (Time.timeScale)/3f;
			transform.localPosition = Vector3.Lerp(startingPos, MainCameraPositionTwo.transform.localPosition, t);
			transform.localRotation = Quaternion.Lerp(startingRot, MainCameraPositionTwo.transform.localRotation, t);
			yield return 0;
		}
		StartCoroutine(TransitionOfPipesPosition12());
	}
	void Start () 
	{
	}

	void Update () 
	{
		if(coroutineOne)
		{
			StartCoroutine(TransitionOfPipesPosition11());
		}
	}
}
