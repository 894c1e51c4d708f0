/*
 * Drives a second drawer with the same step scheme as LowerDrawerC1Script: clicks on this collider
 * walk it through six targets while the shared flags allow, and
 * LowerDrawerC3Script.correctPatternCheck triggers one final move to the sixth target. The state
 * lives in this class's own static ints, so the two drawers advance independently. Steps 1 and 6
 * run three times faster than the others. The press reaction here depends on
 * PistolPipesScript.drawerOneDoneCheck. This script never disables the Animator.
 */
using UnityEngine;
using System.Collections;

public class LowerDrawerC2Script : MonoBehaviour
{
    [SerializeField]
    private GameObject animatorHolderSecretaryMain;  /*Needed to assign animatorController value from different object*/
    public GameObject cam;
    /// <summary>
    /// Step targets, read every frame of a move.
    /// </summary>
    public GameObject pSolid8Lap1;
    public GameObject pSolid8Lap2;
    public GameObject pSolid8Lap3;
    public GameObject pSolid8Lap4;
    public GameObject pSolid8Lap5;
    public GameObject pSolid8Lap6;
    /// <summary>
    /// Next step, 1 to 6, advanced only when a move arrives; step 6 wraps it to 1.
    /// </summary>
    public static int drawerC2LapsState = 1;
    /// <summary>
    /// This script sets it to 1 after steps 2 and 4 and to 0 after the others.
    /// </summary>
    public static int drawerC2LapsStateCheck = 0;
    public static int internalCheck = 0;
    /// <summary>
    /// Set to the step number as each move starts (0 for step 6) so a repeated click cannot restart
    /// the current move.
    /// </summary>
    public static int internalCheck1 = 0;
    public static int LastTrasitionC2 = 0;
    /// <summary>
    /// Raised as the final move starts, limiting it to one run.
    /// </summary>
    public static int lastLapCheckC2 = 0;

    IEnumerator TransitionLap6()
    {
        internalCheck1 = 0;

        float t = 0f;
        Vector3 startingPos = transform.position;
        while (t < 1f)
        {
            // Dividing by 0.5 makes t grow three times as fast as in steps 2 to 5: about 0.033 per
            // frame at 60 fps, so roughly 30 frames, half a second.
            t += Time.deltaTime * (Time.timeScale / 0.5f);
            transform.position = Vector3.Lerp(startingPos, pSolid8Lap6.transform.position, t);
            yield return 0;
        }
        drawerC2LapsState = 1;
        drawerC2LapsStateCheck = 0;
        if (Debug.isDebugBuild)
        {
            Debug.Log("Done");
        }
    }

    IEnumerator TransitionLap5()
    {
        internalCheck1 = 5;

        float t = 0f;
        Vector3 startingPos = transform.position;
        while (t < 1f)
        {
            // About 0.011 per frame at 60 fps and timeScale 1, so roughly 1.5 seconds; Lerp clamps
            // t, so the move ends exactly on the target.
            t += Time.deltaTime * (Time.timeScale / 1.5f);
            transform.position = Vector3.Lerp(startingPos, pSolid8Lap5.transform.position, t);
            yield return 0;
        }
        drawerC2LapsState = 6;
        drawerC2LapsStateCheck = 0;
        if (Debug.isDebugBuild)
        {
            Debug.Log("Done");
        }

    }
    IEnumerator TransitionLap4()
    {
        internalCheck1 = 4;

        float t = 0f;
        Vector3 startingPos = transform.position;
        while (t < 1f)
        {
            t += Time.deltaTime * (Time.timeScale / 1.5f);
            transform.position = Vector3.Lerp(startingPos, pSolid8Lap4.transform.position, t);
            yield return 0;
        }
        drawerC2LapsState = 5;
        drawerC2LapsStateCheck = 1;
        if (Debug.isDebugBuild)
        {
            Debug.Log("Done");
        }

    }
    IEnumerator TransitionLap3()
    {
        internalCheck1 = 3;

        float t = 0f;
        Vector3 startingPos = transform.position;
        while (t < 1f)
        {
            t += Time.deltaTime * (Time.timeScale / 1.5f);
            transform.position = Vector3.Lerp(startingPos, pSolid8Lap3.transform.position, t);
            yield return 0;
        }
        drawerC2LapsState = 4;
        drawerC2LapsStateCheck = 0;
        if (Debug.isDebugBuild)
        {
            Debug.Log("Done");
        }

    }

    IEnumerator TransitionLap2()
    {
        internalCheck1 = 2;

        float t = 0f;
        Vector3 startingPos = transform.position;
        while (t < 1f)
        {
            t += Time.deltaTime * (Time.timeScale / 1.5f);
            transform.position = Vector3.Lerp(startingPos, pSolid8Lap2.transform.position, t);
            yield return 0;
        }
        drawerC2LapsState = 3;
        drawerC2LapsStateCheck = 1;
        if (Debug.isDebugBuild)
        {
            Debug.Log("Done");
        }

    }

    IEnumerator TransitionLap1()
    {
        internalCheck1 = 1;

        float t = 0f;
        Vector3 startingPos = transform.position;
        while (t < 1f)
        {
            t += Time.deltaTime * (Time.timeScale / 0.5f);
            transform.position = Vector3.Lerp(startingPos, pSolid8Lap1.transform.position, t);
            yield return 0;
        }
        drawerC2LapsState = 2;
        drawerC2LapsStateCheck = 0;
        if (Debug.isDebugBuild)
        {
            Debug.Log("Done");
        }

    }

    /// <summary>
    /// Final move, running at the slower step speed; LastTrasitionC2 becomes 1 only after arrival.
    /// </summary>
    IEnumerator TransitionLastLapC2()
    {
        lastLapCheckC2 = 1;

        float t = 0f;
        Vector3 startingPos = transform.position;
        while (t < 1f)
        {
            t += Time.deltaTime * (Time.timeScale / 1.5f);
            transform.position = Vector3.Lerp(startingPos, pSolid8Lap6.transform.position, t);
            yield return 0;
        }
        LastTrasitionC2 = 1;

    }

    void Update()
    {
        // Checked every frame regardless of input.
        if (LowerDrawerC3Script.correctPatternCheck == 1 && lastLapCheckC2 == 0)
        {
            StartCoroutine(TransitionLastLapC2());
        }
        if (Input.GetMouseButtonDown(0) && cam.activeSelf)
        {

            Ray rayTwo = cam.GetComponentInChildren<Camera>().ScreenPointToRay(Input.mousePosition);
            RaycastHit hitTwo;

            // Tests only this drawer's own collider, within 100 units.
            if (GetComponent<Collider>().Raycast(rayTwo, out hitTwo, 100) && hitTwo.collider.gameObject == gameObject)
            {
                // Unlike the first drawer, this press needs drawer one's done flag rather than a
                // camera-position state.
                if (AnimatorControllerEventHandler.leftLowerPaddleEventOutput == 1 && PistolPipesScript.drawerOneDoneCheck == 1)
                {
                    audio.Play();
                    animatorHolderSecretaryMain.GetComponentInChildren<Animator>().SetBool("LowerDrawerC2Pressed", true);


                }
            }
        }

        // Step clicks count only after drawer three is done and before the pattern is marked
        // correct.
        if (PistolFrontNeedleScript.drawerThreeDoneCheck == 1 && LowerDrawerC3Script.correctPatternCheck == 0 && Input.GetMouseButtonDown(0))
        {
            if (cam.activeSelf)
            {
                Ray ray = cam.GetComponentInChildren<Camera>().ScreenPointToRay(Input.mousePosition);
                RaycastHit hit;

                if (GetComponent<Collider>().Raycast(ray, out hit, 100) && hit.collider.gameObject == gameObject)
                {

                    // Only one guard can match per click because the started coroutine sets
                    // internalCheck1 before returning, while the state waits for arrival. Example:
                    // state 1 with internalCheck1 0 starts step 1; the next click sees
                    // internalCheck1 1 with state 1 and does nothing.
                    if (drawerC2LapsState == 1 && internalCheck1 == 0)
                    {
                        StartCoroutine(TransitionLap1());

                    }
                    if (drawerC2LapsState == 2 && internalCheck1 == 1)
                    {
                        StartCoroutine(TransitionLap2());

                    }
                    if (drawerC2LapsState == 3 && internalCheck1 == 2)
                    {
                        StartCoroutine(TransitionLap3());

                    }
                    if (drawerC2LapsState == 4 && internalCheck1 == 3)
                    {
                        StartCoroutine(TransitionLap4());

                    }
                    if (drawerC2LapsState == 5 && internalCheck1 == 4)
                    {
                        StartCoroutine(TransitionLap5());

                    }
                    if (drawerC2LapsState == 6 && internalCheck1 == 5)
                    {
                        StartCoroutine(TransitionLap6());

                    }
                }

            }
            else
            {
                if (Debug.isDebugBuild)
                {
                    Debug.Log("Camera is disabled!");
                }
            }

        }

    }

}
