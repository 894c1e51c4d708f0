/*
 * Moves this drawer through six target positions, one step per click, and later makes one final
 * move to the sixth target once a shared pattern flag is set. Progress lives in public static ints
 * that other scripts can read. drawerC1LapsState names the next step, internalCheck1 records the
 * step in motion, and the last-move flags latch the final move. Update raycasts mouse clicks
 * against this collider and either sets an animator bool with a sound or starts the coroutine for
 * the next step. Each coroutine lerps the transform over frames and advances the state only after
 * it arrives.
 */
using UnityEngine;
using System.Collections;

public class LowerDrawerC1Script : MonoBehaviour
{
    [SerializeField]
    private GameObject animatorHolderSecretaryMain;  /*Needed to assign animatorController value from different object*/
    /// <summary>
    /// Step targets; each coroutine reads its target's position every frame, so moving a target
    /// mid-transition bends the path.
    /// </summary>
    public GameObject pSolid4Lap1;
    public GameObject pSolid4Lap2;
    public GameObject pSolid4Lap3;
    public GameObject pSolid4Lap4;
    public GameObject pSolid4Lap5;
    public GameObject pSolid4Lap6;
    public GameObject cam;
    /// <summary>
    /// Next step to run, 1 to 6; step N sets it to N+1 on arrival and step 6 wraps it back to 1.
    /// </summary>
    public static int drawerC1LapsState = 1;
    /// <summary>
    /// This script sets it to 1 after steps 2 and 4 finish and to 0 after steps 1, 3, 5 and 6.
    /// </summary>
    public static int drawerC1LapsCheck = 0;
    public static int internalCheck = 0;
    /// <summary>
    /// Each coroutine sets this to its own step number as it starts (step 6 sets 0); paired with
    /// drawerC1LapsState it stops a repeated click from restarting a move in flight.
    /// </summary>
    public static int internalCheck1 = 0;
    public static int LastTrasitionC1 = 0;
    /// <summary>
    /// Set to 1 as the final move starts, so Update launches that move only once.
    /// </summary>
    public static int lastLapCheckC1 = 0;

    /// <summary>
    /// Closes the cycle: internalCheck1 returns to 0 at the start and drawerC1LapsState to 1 on
    /// arrival, so the next click starts step 1 again.
    /// </summary>
    IEnumerator TransitionLap6()
    {
        internalCheck1 = 0;

        float t = 0f;
        Vector3 startingPos = transform.position;
        while (t < 1f)
        {
            // At timeScale 1 and 60 fps, t grows by about 0.0167 / 1.5 ≈ 0.011 per frame, so a
            // move takes about 90 frames; Vector3.Lerp clamps t to 1, so the last frame lands
            // exactly on the target.
            t += Time.deltaTime * (Time.timeScale / 1.5f);
            transform.position = Vector3.Lerp(startingPos, pSolid4Lap6.transform.position, t);
            yield return 0;
        }
        // During this move the state is 6 and internalCheck1 is 0, a pair none of Update's step
        // guards accepts, so clicks are ignored until arrival.
        drawerC1LapsState = 1;
        drawerC1LapsCheck = 0;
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
            t += Time.deltaTime * (Time.timeScale / 1.5f);
            transform.position = Vector3.Lerp(startingPos, pSolid4Lap5.transform.position, t);
            yield return 0;
        }
        drawerC1LapsState = 6;
        drawerC1LapsCheck = 0;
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
            transform.position = Vector3.Lerp(startingPos, pSolid4Lap4.transform.position, t);
            yield return 0;
        }
        drawerC1LapsState = 5;
        drawerC1LapsCheck = 1;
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
            transform.position = Vector3.Lerp(startingPos, pSolid4Lap3.transform.position, t);
            yield return 0;
        }
        drawerC1LapsState = 4;
        drawerC1LapsCheck = 0;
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
            transform.position = Vector3.Lerp(startingPos, pSolid4Lap2.transform.position, t);
            yield return 0;
        }
        drawerC1LapsState = 3;
        drawerC1LapsCheck = 1;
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
            t += Time.deltaTime * (Time.timeScale / 1.5f);
            transform.position = Vector3.Lerp(startingPos, pSolid4Lap1.transform.position, t);
            yield return 0;
        }
        drawerC1LapsState = 2;
        drawerC1LapsCheck = 0;
        if (Debug.isDebugBuild)
        {
            Debug.Log("Done");
        }

  }

    /// <summary>
    /// Final move to the sixth target at the same speed as the steps, then LastTrasitionC1 is
    /// raised.
    /// </summary>
    IEnumerator TransitionLastLapC1()
    {
        lastLapCheckC1 = 1;

        float t = 0f;
        Vector3 startingPos = transform.position;
        while (t < 1f)
        {
            t += Time.deltaTime * (Time.timeScale / 1.5f);
            transform.position = Vector3.Lerp(startingPos, pSolid4Lap6.transform.position, t);
            yield return 0;
        }
        LastTrasitionC1 = 1;

    }

    void Update()
    {
        if (LowerDrawerC3Script.correctPatternCheck == 1 && lastLapCheckC1 == 0)
        {
            StartCoroutine(TransitionLastLapC1());
        }
        if (Input.GetMouseButtonDown(0) && cam.activeSelf)
        {

            Ray rayTwo = cam.GetComponentInChildren<Camera>().ScreenPointToRay(Input.mousePosition);
            RaycastHit hitTwo;

            // Collider.Raycast tests only this object's collider, up to 100 units along the ray.
            if (GetComponent<Collider>().Raycast(rayTwo, out hitTwo, 100) && hitTwo.collider.gameObject == gameObject)
            {
                if (AnimatorControllerEventHandler.leftLowerPaddleEventOutput == 1 && SecretaryCameraPositionHandlerScript.secondPositionCoroutineCheck == 2 && internalCheck == 0)
                {
                    audio.Play();
                    // The Animator sits on a child of the holder object, not on this drawer.
                    animatorHolderSecretaryMain.GetComponentInChildren<Animator>().SetBool("LowerDrawerC1Pressed", true);


                }
            }
        }

        // Runs every frame, so the Animator stays disabled for as long as the same two conditions
        // that allow step clicks hold.
        if (PistolFrontNeedleScript.drawerThreeDoneCheck == 1 && LowerDrawerC3Script.correctPatternCheck == 0)
        {
            animatorHolderSecretaryMain.GetComponentInChildren<Animator>().enabled = false;

        }
        if (PistolFrontNeedleScript.drawerThreeDoneCheck == 1 && LowerDrawerC3Script.correctPatternCheck == 0 && Input.GetMouseButtonDown(0))
        {
            if (cam.activeSelf)
            {
                Ray ray = cam.GetComponentInChildren<Camera>().ScreenPointToRay(Input.mousePosition);
                RaycastHit hit;

                if (GetComponent<Collider>().Raycast(ray, out hit, 100) && hit.collider.gameObject == gameObject)
                {

                    // At most one branch fires per click: StartCoroutine runs the coroutine up to
                    // its first yield, which already sets internalCheck1 to the step number, while
                    // drawerC1LapsState changes only on arrival. Example: state 3 with
                    // internalCheck1 2 starts step 3; internalCheck1 becomes 3, so clicks do
                    // nothing until arrival sets state 4.
                    if (drawerC1LapsState == 1 && internalCheck1 == 0)
                    {
                        StartCoroutine(TransitionLap1());

                    }
                    if (drawerC1LapsState == 2 && internalCheck1 == 1)
                    {
                        StartCoroutine(TransitionLap2());

                    }
                    if (drawerC1LapsState == 3 && internalCheck1 == 2)
                    {
                        StartCoroutine(TransitionLap3());

                    }
                    if (drawerC1LapsState == 4 && internalCheck1 == 3)
                    {
                        StartCoroutine(TransitionLap4());

                    }
                    if (drawerC1LapsState == 5 && internalCheck1 == 4)
                    {
                        StartCoroutine(TransitionLap5());

                    }
                    if (drawerC1LapsState == 6 && internalCheck1 == 5)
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
