/*
 * Turns on one laser object for each LaserCube1 whose showLaser flag is set. Once all five flags
 * are true in the same frame, it marks the puzzle solved and starts the TweenTransform on cpa.
 * When cpa reports its animation finished, the coroutine shows ResultObj and stops the tween, then
 * after one second snaps cpa back to the tween's from pose.
 */
using UnityEngine;
using System.Collections;

public class ActivateDLaser : MonoBehaviour {

	public LaserCube1 c1;
	public LaserCube1 c2;
	public LaserCube1 c3;
	public LaserCube1 c4;
	public LaserCube1 c5;
	public GameObject laser1;
	public GameObject laser2;
	public GameObject laser3;
	public GameObject laser4;
	public GameObject laser5;
	public bool isSolved;
	public GameObject ResultObj;
	public GameObject cpa;
	Transform laser4CamPos;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		// Lasers are only ever switched on here; a flag that later clears leaves its laser active.
		if (c1.showLaser) {
			laser1.SetActive(true);
				}
		if (c2.showLaser) {
			laser2.SetActive(true);
		}
		if (c3.showLaser) {
			laser3.SetActive(true);
		}
		if (c4.showLaser) {
			laser4.SetActive(true);
		}
		if (c5.showLaser) {
			laser5.SetActive(true);
				}

		// isSolved keeps SolveAndResult to a single call, even though all five flags stay true on
		// later frames.
		if (!isSolved && c1.showLaser && c2.showLaser && c3.showLaser && c4.showLaser && c5.showLaser ) {
			isSolved = true;
			SolveAndResult();

				}
		}


	public void SolveAndResult()
	{
		cpa.gameObject.SetActive(true);
		laser4CamPos = cpa.transform;
		cpa.gameObject.GetComponent<TweenTransform>().enabled = true;
	}


	public void cpa_AnimationFinishedEvent()
	{
		StartCoroutine (cpa_AnimationFinishedEvent_Co ());
	}

	IEnumerator cpa_AnimationFinishedEvent_Co()
	{
		ResultObj.SetActive(true);
		cpa.gameObject.SetActive(true);
		cpa.gameObject.GetComponent<TweenTransform>().enabled = false;

		yield return new WaitForSeconds(1f);
		// The tween is disabled first, so copying its from position and rotation leaves cpa
		// resting at the starting pose.
		cpa.transform.position = cpa.gameObject.GetComponent<TweenTransform>().from.position;
		cpa.transform.rotation = cpa.gameObject.GetComponent<TweenTransform>().from.rotation;
	}
}
