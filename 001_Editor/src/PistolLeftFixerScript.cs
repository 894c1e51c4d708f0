/*
 * Animates a clickable part and the camera through two chained sequences. A left click on the
 * part, accepted only while SecretaryCameraPositionHandlerScript.secondPositionCoroutineCheck is
 * 16, plays the attached sound and runs TransitionOfLeftFixerPosition1 to 5. Those steps move the
 * part to three waypoints while the camera follows, then set the orbit script's flags and activate
 * leftFixerGameObject. Once LeftFixerColliderScript.objectwhat is 7, Update runs
 * TransitionOfPipesPosition7 to 12, which move the part to two more waypoints and bring the camera
 * to a final pose. Each step starts the next only when its own sweep ends, and static flags stop
 * either sequence from starting twice.
 */
using UnityEngine;
using System.Collections;

public class PistolLeftFixerScript: MonoBehaviour 
{
    /// <summary>
    /// Root of the viewing camera. Its local position and rotation are animated, it is turned to
    /// face the part, and the Camera component under it casts the click rays.
    /// </summary>
    public GameObject cam;
    /// <summary>
    /// Static, so every instance of this class shares it. It is set to 1 when the click sequence
    /// starts, and nothing here sets it back to 0, so later clicks are ignored.
    /// </summary>
    static int coroutineCheck = 0;
    /// <summary>
    /// Static guard for the second sequence. TransitionOfPipesPosition7 sets it before its first
    /// yield, so it is already 1 when the Update call that started that sequence returns.
    /// </summary>
    static int coroutineCheck1 = 0;
    /// <summary>
    /// Target poses for the part: One to Three are used by the click sequence, and Five and Six by
    /// the second sequence. Each frame, only their local position and rotation are read.
    /// </summary>
    public GameObject LeftFixerPositionOne;
    public GameObject LeftFixerPositionTwo;
    public GameObject LeftFixerPositionThree;
    public GameObject LeftFixerPositionFive;
    public GameObject LeftFixerPositionSix;
    /// <summary>
    /// Camera waypoints shared by both sequences. In each sequence the camera visits
    /// cameraPositionPipePistol first and cameraPositionPipePistol1 second.
    /// </summary>
    public GameObject cameraPositionPipePistol;
    public GameObject cameraPositionPipePistol1;
    public GameObject upperFrontPositionCamera;
    public GameObject cameraUpperPositionAfterOrbit;
    public GameObject LeftFixerPermanent;
    /// <summary>
    /// Static completion flag set by TransitionOfPipesPosition12 and polled in Update. Because it
    /// is static, a value of 1 is seen by every active instance of this class.
    /// </summary>
    public static int LeftFixerDoneCheck;
    public GameObject  leftFixerGameObject;

    /// <summary>
    /// Final step: over about 2.5 s it moves and rotates the camera to upperFrontPositionCamera.
    /// There is no LookAt, so the camera ends in that waypoint's own orientation. At timeScale 1
    /// the second sequence takes about 2 + 1 + 1 + 2 + 2 + 2.5 = 10.5 s.
    /// </summary>
    IEnumerator TransitionOfPipesPosition12()
    {
        float t = 0.0f;
        Vector3 startingPos = cam.transform.localPosition;
        Quaternion startingRotation = cam.transform.localRotation;
        while (t < 1.0f)
        {
            // Time.deltaTime already follows timeScale. At timeScale 1 and 50 frames per second,
            // each frame adds 0.02 / 2.5 = 0.008, so the loop runs about 125 frames. While
            // timeScale is 0, t stops growing.
            t += Time.deltaTime * (Time.timeScale/ 2.5f); // Sweeps from 0 to 1 in time seconds
            // On the last frame t can go past 1. Lerp clamps it, so the camera lands exactly on
            // the target. The start is captured once, so the motion is linear in t.
            cam.transform.localPosition = Vector3.Lerp(startingPos, upperFrontPositionCamera.transform.localPosition, t);
            cam.transform.localRotation = Quaternion.Lerp(startingRotation, upperFrontPositionCamera.transform.localRotation, t);
            yield return 0; // Wait one frame
        }
        // On its next call, Update activates LeftFixerPermanent and deactivates this object.
        LeftFixerDoneCheck = 1;
    }

    IEnumerator TransitionOfPipesPosition11()
    {
        float t = 0.0f;
        Vector3 startingPos = cam.transform.localPosition;
        while (t < 1.0f)
        {
            t += Time.deltaTime * (Time.timeScale / 2.0f); // Sweeps from 0 to 1 in time seconds
            cam.transform.localPosition = Vector3.Lerp(startingPos, cameraPositionPipePistol1.transform.localPosition, t);
            // Turning the camera toward the part after each move keeps the part in view while the
            // camera travels.
            cam.transform.LookAt(transform);
            yield return 0; // Wait one frame
        }
        StartCoroutine(TransitionOfPipesPosition12());
    }

    /// <summary>
    /// Over about 2 s it returns the camera to cameraPositionPipePistol, the same waypoint the
    /// fourth click step uses.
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
    /// Over about 1 s (divisor 1.0) it moves and rotates the part to LeftFixerPositionSix. The
    /// camera stays in place and only turns to track the part.
    /// </summary>
    IEnumerator TransitionOfPipesPosition9()
    {
        float t = 0.0f;
        Vector3 startingPos = transform.localPosition;
        Quaternion startingRotation = transform.localRotation;
        while (t < 1.0f)
        {
            t += Time.deltaTime * (Time.timeScale / 1.0f); // Sweeps from 0 to 1 in time seconds
            transform.localPosition = Vector3.Lerp(startingPos, LeftFixerPositionSix.transform.localPosition, t);
            transform.localRotation = Quaternion.Lerp(startingRotation, LeftFixerPositionSix.transform.localRotation, t);
            cam.transform.LookAt(transform);
            yield return 0; // Wait one frame
        }
        StartCoroutine(TransitionOfPipesPosition10());
    }

    /// <summary>
    /// Over about 1 s it moves the part to LeftFixerPositionFive, starting from wherever the click
    /// sequence left it.
    /// </summary>
    IEnumerator TransitionOfPipesPosition8()
    {
        float t = 0.0f;
        Vector3 startingPos = transform.localPosition;
        Quaternion startingRotation = transform.localRotation;
        while (t < 1.0f)
        {
            t += Time.deltaTime * (Time.timeScale / 1.0f); // Sweeps from 0 to 1 in time seconds
            transform.localPosition = Vector3.Lerp(startingPos, LeftFixerPositionFive.transform.localPosition, t);
            transform.localRotation = Quaternion.Lerp(startingRotation, LeftFixerPositionFive.transform.localRotation, t);
            cam.transform.LookAt(transform);
            yield return 0; // Wait one frame
        }
        StartCoroutine(TransitionOfPipesPosition9());
    }

    IEnumerator TransitionOfPipesPosition7()
    {
        // OrbitState is set to 0 synchronously, before the first frame of camera motion.
        OrbitAroundTheHandleSecretaryCamera.OrbitState = 0;
        coroutineCheck1 = 1;
        float t = 0.0f;
        Vector3 startingPos = cam.transform.localPosition;
        while (t < 1.0f)
        {
            t += Time.deltaTime * (Time.timeScale / 2.0f); // Sweeps from 0 to 1 in time seconds
            // Over about 2 s it lifts the camera from its current position to
            // cameraUpperPositionAfterOrbit.
            cam.transform.localPosition = Vector3.Lerp(startingPos, cameraUpperPositionAfterOrbit.transform.localPosition, t);
            cam.transform.LookAt(transform);
            yield return 0; // Wait one frame
        }
        StartCoroutine(TransitionOfPipesPosition8());
    }


    /// <summary>
    /// Last click step. When the camera reaches cameraPositionPipePistol1, it sets OrbitState and
    /// internalcheck to 1 and activates leftFixerGameObject. Nothing further is chained, so the
    /// part stays put until the second sequence starts. The click sequence takes about 1 + 2 + 1 +
    /// 2 + 2 = 8 s.
    /// </summary>
    IEnumerator TransitionOfLeftFixerPosition5()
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

        OrbitAroundTheHandleSecretaryCamera.OrbitState = 1;
        OrbitAroundTheHandleSecretaryCamera.internalcheck = 1;
        leftFixerGameObject.SetActive (true);

    }

    /// <summary>
    /// Camera-only move to cameraPositionPipePistol over about 2 s. The part stays where step three
    /// left it.
    /// </summary>
    IEnumerator TransitionOfLeftFixerPosition4()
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
        StartCoroutine(TransitionOfLeftFixerPosition5());
    }
    IEnumerator TransitionOfLeftFixerPosition3()
    {
        float t = 0.0f;
        Vector3 startingPos = transform.localPosition;
        Quaternion startingRotation = transform.localRotation;
        while (t < 1.0f)
        {
            t += Time.deltaTime * (Time.timeScale/ 1.0f); // Sweeps from 0 to 1 in time seconds
            transform.localPosition = Vector3.Lerp(startingPos, LeftFixerPositionThree.transform.localPosition, t);
            transform.localRotation = Quaternion.Lerp(startingRotation, LeftFixerPositionThree.transform.localRotation, t);
            cam.transform.LookAt(transform);
            yield return 0; // Wait one frame
        }
        StartCoroutine(TransitionOfLeftFixerPosition4());
    }

    /// <summary>
    /// Moves the part to LeftFixerPositionTwo over about 2 s and pulls the camera toward the part
    /// at the same time.
    /// </summary>
    IEnumerator TransitionOfLeftFixerPosition2()
    {
        float t = 0.0f;
        Vector3 startingPos = transform.localPosition;
        Vector3 startingPosCam = cam.transform.localPosition;
        Quaternion startingRotation = transform.localRotation;
        while (t < 1.0f)
        {
            t += Time.deltaTime * (Time.timeScale/ 2.0f); // Sweeps from 0 to 1 in time seconds
            transform.localPosition = Vector3.Lerp(startingPos, LeftFixerPositionTwo.transform.localPosition, t);
            transform.localRotation = Quaternion.Lerp(startingRotation, LeftFixerPositionTwo.transform.localRotation, t);
            // The camera's target is the part's current local position, read each frame, and the
            // fraction is t / 1.5, so at t = 1 it covers two thirds of the gap. Example: if the
            // camera starts 3 units from the part's final position, it stops 1 unit short.
            cam.transform.localPosition = Vector3.Lerp(startingPosCam, transform.localPosition, t/1.5f);
            cam.transform.LookAt(transform);
            yield return 0; // Wait one frame
        }
        StartCoroutine(TransitionOfLeftFixerPosition3());
    }
    IEnumerator TransitionOfLeftFixerPosition1()
    {
        // The guard is set before the first yield, so a click on a later frame fails the check in
        // Update.
        coroutineCheck = 1;
        float t = 0.0f;
        Vector3 startingPos = transform.localPosition;
        Quaternion startingRotation = transform.localRotation;
        while (t < 1.0f)
        {
            // With divisor 1.0, the step lasts about 1 s at timeScale 1.
            t += Time.deltaTime * (Time.timeScale/ 1.0f); // Sweeps from 0 to 1 in time seconds
            transform.localPosition = Vector3.Lerp(startingPos, LeftFixerPositionOne.transform.localPosition, t);
            transform.localRotation = Quaternion.Lerp(startingRotation, LeftFixerPositionOne.transform.localRotation, t);
            cam.transform.LookAt(transform);
            yield return 0; // Wait one frame
        }
        StartCoroutine(TransitionOfLeftFixerPosition2());
    }


    // Update is called once per frame
    void Update () 
	{
		if (Input.GetMouseButtonDown (0))
        {
            if (cam.activeSelf)
            {
                // The ray starts from the Camera under cam and passes through the mouse's screen
                // position.
                Camera cameraRaycast = cam.GetComponentInChildren<Camera>();
                Ray raycastRay = cameraRaycast.ScreenPointToRay(Input.mousePosition);
                RaycastHit raycastHit;
                // collider.Raycast tests only this object's own collider, up to 100 units. The
                // sequence starts only at handler stage 16 and only while the click guard is still
                // 0.
                if (collider.Raycast(raycastRay, out raycastHit, 100.0f) && raycastHit.collider.gameObject == gameObject && SecretaryCameraPositionHandlerScript.secondPositionCoroutineCheck == 16 && coroutineCheck == 0)
                {
                    if (Debug.isDebugBuild)
                    {
                        Debug.Log("Hi!");
                    }
                    audio.Play();
                    StartCoroutine(TransitionOfLeftFixerPosition1());
                }
            }
            else {
                if (Debug.isDebugBuild)
                {
                    Debug.Log("Camera is diabled!");
                }
            }
		}
		// Polled every frame; coroutineCheck1 limits this to one start.
		if (LeftFixerColliderScript.objectwhat == 7 && coroutineCheck1 == 0)
        {
			StartCoroutine (TransitionOfPipesPosition7 ());
		}
		// This object deactivates itself, which stops its Update and any coroutine still running
		// on it.
		if (LeftFixerDoneCheck == 1)
        {
            LeftFixerPermanent.SetActive (true);
            gameObject.SetActive (false);
		}

	}

}
