/*
 * Moves a clickable part and the camera through two scripted, chained sequences. A left click on
 * the part, accepted only when SecretaryCameraPositionHandlerScript.secondPositionCoroutineCheck
 * is 24, plays the attached sound and starts TransitionOfBackFirePosition1. That chain runs
 * through to 5, sending the part to three waypoints and the camera to two, and ends by setting the
 * orbit script's flags and activating BackFireGameObject. When BackFireColliderScript.objectwhat
 * is 11, Update starts TransitionOfPipesPosition7, which chains through to 12 to send the part to
 * two more waypoints and the camera to its last pose. Static flags make each sequence start once
 * and, at the end, swap in BackFirePermanent.
 */
using UnityEngine;
using System.Collections;

public class PistolLowerBackFireScript: MonoBehaviour 
{
    /// <summary>
    /// Animated camera root. The Camera beneath it casts the click ray, and the root is moved and
    /// turned to face the part.
    /// </summary>
    public GameObject cam;
    /// <summary>
    /// Shared by all instances because it is static. It becomes 1 when the click sequence starts
    /// and is not reset in this class.
    /// </summary>
    static int coroutineCheck = 0;
    /// <summary>
    /// Static one-shot guard for the second sequence. TransitionOfPipesPosition7 sets it
    /// synchronously, before its first yield.
    /// </summary>
    static int coroutineCheck1 = 0;
    /// <summary>
    /// Part waypoints: One to Three for the click sequence, Five and Six for the second. Their
    /// local position and rotation are read every frame.
    /// </summary>
    public GameObject BackFirePositionOne;
    public GameObject BackFirePositionTwo;
    public GameObject BackFirePositionThree;
    public GameObject BackFirePositionFive;
    public GameObject BackFirePositionSix;
    public GameObject cameraPositionPipePistol;
    public GameObject cameraPositionPipePistol1;
    public GameObject upperFrontPositionCamera;
    public GameObject BackFirePermanent;
    /// <summary>
    /// Static completion flag raised by TransitionOfPipesPosition12. Every active instance's Update
    /// acts on it.
    /// </summary>
    public static int BackFireDoneCheck;
    public GameObject  BackFireGameObject;
    public GameObject cameraUpperPositionAfterOrbit;

    /// <summary>
    /// Over about 2.5 s it moves and rotates the camera to upperFrontPositionCamera without LookAt,
    /// then raises BackFireDoneCheck. The second sequence takes about 2 × 5 + 2.5 = 12.5 s at
    /// timeScale 1.
    /// </summary>
    IEnumerator TransitionOfPipesPosition12()
    {
        float t = 0.0f;
        Vector3 startingPos = cam.transform.localPosition;
        Quaternion startingRotation = cam.transform.localRotation;
        while (t < 1.0f)
        {
            // Since deltaTime already includes timeScale, at timeScale 1 and 60 frames per second
            // each frame adds about 0.0167 / 2.5 ≈ 0.0067, which gives roughly 150 frames. While
            // timeScale is 0, nothing moves.
            t += Time.deltaTime * (Time.timeScale/ 2.5f); // Sweeps from 0 to 1 in time seconds
            // Lerp clamps t to 1, so the frame that overshoots still ends exactly on the waypoint.
            cam.transform.localPosition = Vector3.Lerp(startingPos, upperFrontPositionCamera.transform.localPosition, t);
            cam.transform.localRotation = Quaternion.Lerp(startingRotation, upperFrontPositionCamera.transform.localRotation, t);
            yield return 0; // Wait one frame
        }
        // Update acts on this flag on its next call.
        BackFireDoneCheck = 1;
    }

    /// <summary>
    /// Over about 2 s it moves the camera to cameraPositionPipePistol1, turning it to the part
    /// after each move.
    /// </summary>
    IEnumerator TransitionOfPipesPosition11()
    {
        float t = 0.0f;
        Vector3 startingPos = cam.transform.localPosition;
        while (t < 1.0f)
        {
            t += Time.deltaTime * (Time.timeScale / 2.0f); // Sweeps from 0 to 1 in time seconds
            cam.transform.localPosition = Vector3.Lerp(startingPos, cameraPositionPipePistol1.transform.localPosition, t);
            cam.transform.LookAt(transform);
            yield return 0; // Wait one frame
        }
        StartCoroutine(TransitionOfPipesPosition12());
    }

    /// <summary>
    /// Over about 2 s it brings the camera to cameraPositionPipePistol, the same waypoint as in the
    /// click sequence's fourth step.
    /// </summary>
    IEnumerator TransitionOfPipesPosition10()
    {
        if (Debug.isDebugBuild)
        {
            Debug.Log("Here!");
        }
        float t = 0.0f;
        Vector3 startingPos = cam.transform.localPosition;
        while (t < 1.0f)
        {
            t += Time.deltaTime * (Time.timeScale / 2.0f); // Sweeps from 0 to 1 in time seconds
            cam.transform.localPosition = Vector3.Lerp(startingPos, cameraPositionPipePistol.transform.localPosition, t);
            cam.transform.LookAt(transform);
            yield return 0; // Wait one frame
        }
        StartCoroutine(TransitionOfPipesPosition11());
    }

    /// <summary>
    /// Over about 2 s (divisor 2.0) it moves and rotates the part to BackFirePositionSix while the
    /// camera only turns.
    /// </summary>
    IEnumerator TransitionOfPipesPosition9()
    {
        float t = 0.0f;
        Vector3 startingPos = transform.localPosition;
        Quaternion startingRotation = transform.localRotation;
        while (t < 1.0f)
        {
            t += Time.deltaTime * (Time.timeScale / 2.0f); // Sweeps from 0 to 1 in time seconds
            transform.localPosition = Vector3.Lerp(startingPos, BackFirePositionSix.transform.localPosition, t);
            transform.localRotation = Quaternion.Lerp(startingRotation, BackFirePositionSix.transform.localRotation, t);
            cam.transform.LookAt(transform);
            yield return 0; // Wait one frame
        }
        StartCoroutine(TransitionOfPipesPosition10());
    }

    /// <summary>
    /// Over about 2 s it sends the part to BackFirePositionFive from wherever the click sequence
    /// left it.
    /// </summary>
    IEnumerator TransitionOfPipesPosition8()
    {
        float t = 0.0f;
        Vector3 startingPos = transform.localPosition;
        Quaternion startingRotation = transform.localRotation;
        while (t < 1.0f)
        {
            t += Time.deltaTime * (Time.timeScale / 2.0f); // Sweeps from 0 to 1 in time seconds
            transform.localPosition = Vector3.Lerp(startingPos, BackFirePositionFive.transform.localPosition, t);
            transform.localRotation = Quaternion.Lerp(startingRotation, BackFirePositionFive.transform.localRotation, t);
            cam.transform.LookAt(transform);
            yield return 0; // Wait one frame
        }
        StartCoroutine(TransitionOfPipesPosition9());
    }

    /// <summary>
    /// Started by Update once BackFireColliderScript.objectwhat is 11. OrbitState and the guard
    /// change immediately, then over about 2 s the camera rises to cameraUpperPositionAfterOrbit.
    /// </summary>
    IEnumerator TransitionOfPipesPosition7()
    {
        OrbitAroundTheHandleSecretaryCamera.OrbitState = 0;
        coroutineCheck1 = 1;
        float t = 0.0f;
        Vector3 startingPos = cam.transform.localPosition;
        while (t < 1.0f)
        {
            t += Time.deltaTime * (Time.timeScale / 2.0f); // Sweeps from 0 to 1 in time seconds
            cam.transform.localPosition = Vector3.Lerp(startingPos, cameraUpperPositionAfterOrbit.transform.localPosition, t);
            cam.transform.LookAt(transform);
            yield return 0; // Wait one frame
        }
        StartCoroutine(TransitionOfPipesPosition8());
    }


    /// <summary>
    /// Final click step. After the camera reaches cameraPositionPipePistol1, it sets OrbitState and
    /// internalcheck to 1 and activates BackFireGameObject. Nothing is chained afterward. The click
    /// sequence takes about 1 + 2 + 2 + 2 + 2 = 9 s at timeScale 1.
    /// </summary>
    IEnumerator TransitionOfBackFirePosition5()
    {
        float t = 0.0f;
        Vector3 startingPos = cam.transform.localPosition;
        while (t < 1.0f)
        {
            t += Time.deltaTime * (Time.timeScale/ 2.0f); // Sweeps from 0 to 1 in time seconds
            cam.transform.localPosition = Vector3.Lerp(startingPos, cameraPositionPipePistol1.transform.localPosition, t);
            cam.transform.LookAt(transform);
            yield return 0; // Wait one frame
        }
        OrbitAroundTheHandleSecretaryCamera.OrbitState = 1;
        OrbitAroundTheHandleSecretaryCamera.internalcheck = 1;
        BackFireGameObject.SetActive (true);

    }

    /// <summary>
    /// Camera-only move to cameraPositionPipePistol over about 2 s; the part holds its pose.
    /// </summary>
    IEnumerator TransitionOfBackFirePosition4()
    {
        float t = 0.0f;
        Vector3 startingPos = cam.transform.localPosition;
        while (t < 1.0f)
        {
            t += Time.deltaTime * (Time.timeScale/ 2.0f); // Sweeps from 0 to 1 in time seconds
            cam.transform.localPosition = Vector3.Lerp(startingPos, cameraPositionPipePistol.transform.localPosition, t);
            cam.transform.LookAt(transform);
            yield return 0; // Wait one frame
        }
        StartCoroutine(TransitionOfBackFirePosition5());
    }
    /// <summary>
    /// Unlike the sibling scripts' third step, this one uses divisor 2.0, so placing the part at
    /// BackFirePositionThree takes about 2 s.
    /// </summary>
    IEnumerator TransitionOfBackFirePosition3()
    {
        float t = 0.0f;
        Vector3 startingPos = transform.localPosition;
        Quaternion startingRotation = transform.localRotation;
        while (t < 1.0f)
        {
            t += Time.deltaTime * (Time.timeScale/ 2.0f); // Sweeps from 0 to 1 in time seconds
            transform.localPosition = Vector3.Lerp(startingPos, BackFirePositionThree.transform.localPosition, t);
            transform.localRotation = Quaternion.Lerp(startingRotation, BackFirePositionThree.transform.localRotation, t);
            cam.transform.LookAt(transform);
            yield return 0; // Wait one frame
        }
        StartCoroutine(TransitionOfBackFirePosition4());
    }

    /// <summary>
    /// Moves the part to BackFirePositionTwo over about 2 s and pulls the camera toward it.
    /// </summary>
    IEnumerator TransitionOfBackFirePosition2()
    {
        float t = 0.0f;
        Vector3 startingPos = transform.localPosition;
        Vector3 startingPosCam = cam.transform.localPosition;
        Quaternion startingRotation = transform.localRotation;
        while (t < 1.0f)
        {
            t += Time.deltaTime * (Time.timeScale/ 2.0f); // Sweeps from 0 to 1 in time seconds
            transform.localPosition = Vector3.Lerp(startingPos, BackFirePositionTwo.transform.localPosition, t);
            transform.localRotation = Quaternion.Lerp(startingRotation, BackFirePositionTwo.transform.localRotation, t);
            // The camera's fraction is t / 1.5, so it ends two thirds of the way to the part's
            // current position. Example: a 4.5-unit gap closes to about 1.5 units.
            cam.transform.localPosition = Vector3.Lerp(startingPosCam, transform.localPosition, t/1.5f);
            cam.transform.LookAt(transform);
            yield return 0; // Wait one frame
        }
        StartCoroutine(TransitionOfBackFirePosition3());
    }
    IEnumerator TransitionOfBackFirePosition1()
    {
        // Set before the first yield, so later clicks fail the guard check in Update.
        coroutineCheck = 1;
        float t = 0.0f;
        Vector3 startingPos = transform.localPosition;
        Quaternion startingRotation = transform.localRotation;
        while (t < 1.0f)
        {
            t += Time.deltaTime * (Time.timeScale/ 1.0f); // Sweeps from 0 to 1 in time seconds
            transform.localPosition = Vector3.Lerp(startingPos, BackFirePositionOne.transform.localPosition, t);
            transform.localRotation = Quaternion.Lerp(startingRotation, BackFirePositionOne.transform.localRotation, t);
            cam.transform.LookAt(transform);
            yield return 0; // Wait one frame
        }
        StartCoroutine(TransitionOfBackFirePosition2());
    }


    // Update is called once per frame
    void Update () 
	{
		if (Input.GetMouseButtonDown (0)) 
		{
					// If cam is inactive, the click is ignored without any log.
					if(cam.activeSelf)
            		{
						Camera cameraRaycast = cam.GetComponentInChildren<Camera> ();
						Ray raycastRay = cameraRaycast.ScreenPointToRay (Input.mousePosition);
						RaycastHit raycastHit;
						// collider.Raycast tests only this object's collider within 100 units. The
						// click counts only at handler stage 24 and only while the guard is still
						// 0.
						if (collider.Raycast (raycastRay, out raycastHit, 100.0f) && raycastHit.collider.gameObject == gameObject && SecretaryCameraPositionHandlerScript.secondPositionCoroutineCheck == 24 && coroutineCheck == 0) 
						{
							audio.Play ();
							StartCoroutine (TransitionOfBackFirePosition1 ());
						}
					}
		}
		// Checked every frame; coroutineCheck1 lets this start the second sequence only once.
		if (BackFireColliderScript.objectwhat == 11 && coroutineCheck1 == 0)
        {
			StartCoroutine (TransitionOfPipesPosition7 ());
		}
		// Replaces this object with BackFirePermanent. Deactivating it stops its Update and any
		// coroutine still running on it.
		if (BackFireDoneCheck == 1)
        {
            BackFirePermanent.SetActive (true);
            gameObject.SetActive (false);
		}
	}
}
