/*
 * Drives a clickable part and the camera through two chained, timed sequences. A left click on the
 * part, accepted only while SecretaryCameraPositionHandlerScript.secondPositionCoroutineCheck is
 * 18, plays the attached sound and starts TransitionOfLeftHookPosition1. That step chains through
 * to 5, moving the part across three waypoints while the camera tracks and then moves, and ends by
 * setting the orbit script's flags and activating leftHookGameObject. When
 * LeftHookColliderScript.objectwhat is 8, Update starts TransitionOfPipesPosition7, which chains
 * through to 12 to place the part at two more waypoints and settle the camera. Static guards let
 * each sequence start once, and a static done flag swaps in LeftHookPermanent.
 */
using UnityEngine;
using System.Collections;

public class PistolLeftHookScript: MonoBehaviour 
{
    /// <summary>
    /// Animated camera root. Its child Camera builds the click ray, and the root itself is moved
    /// and turned toward the part.
    /// </summary>
    public GameObject cam;
    /// <summary>
    /// Static click guard shared by all instances. It is set to 1 by TransitionOfLeftHookPosition1
    /// and never cleared here.
    /// </summary>
    static int coroutineCheck = 0;
    /// <summary>
    /// Static guard for the second sequence. It is raised inside TransitionOfPipesPosition7 before
    /// that step's first yield, so the Update check that started the sequence fails on every later
    /// frame.
    /// </summary>
    static int coroutineCheck1 = 0;
    /// <summary>
    /// Part waypoints: One to Three for the click sequence, Five and Six for the second. Their
    /// local pose is re-read each frame, so moving them during a sweep changes the path.
    /// </summary>
    public GameObject LeftHookPositionOne;
    public GameObject LeftHookPositionTwo;
    public GameObject LeftHookPositionThree;
    public GameObject LeftHookPositionFive;
    public GameObject LeftHookPositionSix;
    public GameObject cameraPositionPipePistol;
    public GameObject cameraPositionPipePistol1;
    public GameObject upperFrontPositionCamera;
    public GameObject LeftHookPermanent;
    /// <summary>
    /// Set to 1 at the end of TransitionOfPipesPosition12. Update on any active instance of this
    /// class then swaps in LeftHookPermanent.
    /// </summary>
    public static int LeftHookDoneCheck;
    public GameObject  leftHookGameObject;
    public GameObject cameraUpperPositionAfterOrbit;

    /// <summary>
    /// Moves and rotates the camera to upperFrontPositionCamera over about 2.5 s. It does not call
    /// LookAt, so the waypoint's own rotation wins. At timeScale 1 the whole second sequence takes
    /// about 2 + 1 + 1 + 2 + 2 + 2.5 = 10.5 s.
    /// </summary>
    IEnumerator TransitionOfPipesPosition12()
    {
        float t = 0.0f;
        Vector3 startingPos = cam.transform.localPosition;
        Quaternion startingRotation = cam.transform.localRotation;
        while (t < 1.0f)
        {
            // deltaTime is already scaled by timeScale. At timeScale 1 and 40 frames per second, t
            // grows by 0.025 / 2.5 = 0.01 a frame, so it reaches 1 after about 100 frames. While
            // timeScale is 0, the step waits.
            t += Time.deltaTime * (Time.timeScale/ 2.5f); // Sweeps from 0 to 1 in time seconds
            cam.transform.localPosition = Vector3.Lerp(startingPos, upperFrontPositionCamera.transform.localPosition, t);
            // Quaternion.Lerp clamps t as Vector3.Lerp does, so an overshoot on the final frame
            // still ends exactly at the waypoint's pose.
            cam.transform.localRotation = Quaternion.Lerp(startingRotation, upperFrontPositionCamera.transform.localRotation, t);
            yield return 0; // Wait one frame
        }
        // Update reacts to this flag on its next call.
        LeftHookDoneCheck = 1;
    }

    /// <summary>
    /// Over about 2 s it moves the camera to cameraPositionPipePistol1 while keeping it aimed at
    /// the part.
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
    /// Over about 2 s it moves the camera to cameraPositionPipePistol. The start is captured once,
    /// so the motion is linear from wherever step nine left the camera.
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
    /// Over about 1 s it moves and rotates the part to LeftHookPositionSix; the camera only turns
    /// to follow.
    /// </summary>
    IEnumerator TransitionOfPipesPosition9()
    {
        float t = 0.0f;
        Vector3 startingPos = transform.localPosition;
        Quaternion startingRotation = transform.localRotation;
        while (t < 1.0f)
        {
            t += Time.deltaTime * (Time.timeScale / 1.0f); // Sweeps from 0 to 1 in time seconds
            transform.localPosition = Vector3.Lerp(startingPos, LeftHookPositionSix.transform.localPosition, t);
            transform.localRotation = Quaternion.Lerp(startingRotation, LeftHookPositionSix.transform.localRotation, t);
            cam.transform.LookAt(transform);
            yield return 0; // Wait one frame
        }
        StartCoroutine(TransitionOfPipesPosition10());
    }

    /// <summary>
    /// Over about 1 s it moves and rotates the part to LeftHookPositionFive, starting from its pose
    /// at the end of the click sequence.
    /// </summary>
    IEnumerator TransitionOfPipesPosition8()
    {
        float t = 0.0f;
        Vector3 startingPos = transform.localPosition;
        Quaternion startingRotation = transform.localRotation;
        while (t < 1.0f)
        {
            t += Time.deltaTime * (Time.timeScale / 1.0f); // Sweeps from 0 to 1 in time seconds
            transform.localPosition = Vector3.Lerp(startingPos, LeftHookPositionFive.transform.localPosition, t);
            transform.localRotation = Quaternion.Lerp(startingRotation, LeftHookPositionFive.transform.localRotation, t);
            cam.transform.LookAt(transform);
            yield return 0; // Wait one frame
        }
        StartCoroutine(TransitionOfPipesPosition9());
    }

    /// <summary>
    /// First step of the second sequence. OrbitState becomes 0 and the guard becomes 1 before any
    /// frame passes, then over about 2 s the camera rises to cameraUpperPositionAfterOrbit.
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
    /// Ends the click sequence. After the camera reaches cameraPositionPipePistol1, it sets
    /// OrbitState and internalcheck to 1 and activates leftHookGameObject. Nothing is chained after
    /// this. The click sequence takes about 1 + 2 + 1 + 2 + 2 = 8 s at timeScale 1.
    /// </summary>
    IEnumerator TransitionOfLeftHookPosition5()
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
        leftHookGameObject.SetActive (true);

    }

    /// <summary>
    /// Over about 2 s it moves only the camera, to cameraPositionPipePistol.
    /// </summary>
    IEnumerator TransitionOfLeftHookPosition4()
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
        StartCoroutine(TransitionOfLeftHookPosition5());
    }
    /// <summary>
    /// Over about 1 s it places the part at LeftHookPositionThree while the camera stays where step
    /// two left it and turns to track the part.
    /// </summary>
    IEnumerator TransitionOfLeftHookPosition3()
    {
        float t = 0.0f;
        Vector3 startingPos = transform.localPosition;
        Quaternion startingRotation = transform.localRotation;
        while (t < 1.0f)
        {
            t += Time.deltaTime * (Time.timeScale/ 1.0f); // Sweeps from 0 to 1 in time seconds
            transform.localPosition = Vector3.Lerp(startingPos, LeftHookPositionThree.transform.localPosition, t);
            transform.localRotation = Quaternion.Lerp(startingRotation, LeftHookPositionThree.transform.localRotation, t);
            cam.transform.LookAt(transform);
            yield return 0; // Wait one frame
        }
        StartCoroutine(TransitionOfLeftHookPosition4());
    }

    /// <summary>
    /// Over about 2 s it moves the part to LeftHookPositionTwo and draws the camera toward it.
    /// </summary>
    IEnumerator TransitionOfLeftHookPosition2()
    {
        float t = 0.0f;
        Vector3 startingPos = transform.localPosition;
        Vector3 startingPosCam = cam.transform.localPosition;
        Quaternion startingRotation = transform.localRotation;
        while (t < 1.0f)
        {
            t += Time.deltaTime * (Time.timeScale/ 2.0f); // Sweeps from 0 to 1 in time seconds
            transform.localPosition = Vector3.Lerp(startingPos, LeftHookPositionTwo.transform.localPosition, t);
            transform.localRotation = Quaternion.Lerp(startingRotation, LeftHookPositionTwo.transform.localRotation, t);
            // The fraction t / 1.5 tops out near 0.67, and the target is the part's moving
            // position. Example: with the camera starting 6 units from where the part ends, it
            // finishes about 2 units away.
            cam.transform.localPosition = Vector3.Lerp(startingPosCam, transform.localPosition, t/1.5f);
            cam.transform.LookAt(transform);
            yield return 0; // Wait one frame
        }
        StartCoroutine(TransitionOfLeftHookPosition3());
    }
    /// <summary>
    /// Start of the click sequence. The guard is set at once, so only this first valid click takes
    /// effect.
    /// </summary>
    IEnumerator TransitionOfLeftHookPosition1()
    {
        coroutineCheck = 1;
        float t = 0.0f;
        Vector3 startingPos = transform.localPosition;
        Quaternion startingRotation = transform.localRotation;
        while (t < 1.0f)
        {
            t += Time.deltaTime * (Time.timeScale/ 1.0f); // Sweeps from 0 to 1 in time seconds
            transform.localPosition = Vector3.Lerp(startingPos, LeftHookPositionOne.transform.localPosition, t);
            transform.localRotation = Quaternion.Lerp(startingRotation, LeftHookPositionOne.transform.localRotation, t);
            cam.transform.LookAt(transform);
            yield return 0; // Wait one frame
        }
        StartCoroutine(TransitionOfLeftHookPosition2());
    }


    // Update is called once per frame
    void Update () 
	{
		if (Input.GetMouseButtonDown (0))
        {
            // If cam is inactive, the click only logs in debug builds and is otherwise ignored.
            if (cam.activeSelf )
            {
                Camera cameraRaycast = cam.GetComponentInChildren<Camera>();
                Ray raycastRay = cameraRaycast.ScreenPointToRay(Input.mousePosition);
                RaycastHit raycastHit;
                // The ray must hit this object's own collider within 100 units, the handler must
                // be at stage 18, and the click guard must still be 0.
                if (collider.Raycast(raycastRay, out raycastHit, 100.0f) && raycastHit.collider.gameObject == gameObject && SecretaryCameraPositionHandlerScript.secondPositionCoroutineCheck == 18 && coroutineCheck == 0)
                {
                    if (Debug.isDebugBuild)
                    {
                        Debug.Log("Hi!");
                    }
                    audio.Play();
                    StartCoroutine(TransitionOfLeftHookPosition1());
                }
            }
            else {
                if (Debug.isDebugBuild)
                {
                    Debug.Log("Camera is disabled!");
                }
        
            } 
		}
		// Checked every frame; after the first start, coroutineCheck1 keeps this from running
		// again.
		if (LeftHookColliderScript.objectwhat == 8 && coroutineCheck1 == 0)
        {
			StartCoroutine (TransitionOfPipesPosition7 ());
		}
		// Swaps this object for LeftHookPermanent. Deactivation also halts this object's Update
		// and any coroutine still running on it.
		if (LeftHookDoneCheck == 1)
        {
            LeftHookPermanent.SetActive (true);
            gameObject.SetActive (false);
		}
	}
}
