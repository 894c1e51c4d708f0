/*
 * Once correctPatternCheck is 1, all three lower drawer scripts report their last transition as 1,
 * and cam is active, it moves cam to camPositionSecond in world space over 1.5 s. It then enables
 * the animator under animatorHolderSecretaryMain and sets LowerAllDrawers.
 */
using UnityEngine;
using System.Collections;

public class group36MoveToSideScript : MonoBehaviour {
	public GameObject group36PositionTwo;
	public GameObject group36PositionThree;

	public GameObject animatorHolderSecretaryMain;
	public GameObject cam;
	public GameObject camPositionSecond;

	IEnumerator TransitionLap1(){
		// Setting the check to 2 at once makes Update's condition false from now on, so the
		// transition starts only once.
		LowerDrawerC3Script.correctPatternCheck = 2;
		
		float t = 0.0f;
		Vector3 startingPos = cam.transform.position;
		Quaternion startingRotation = cam.transform.rotation;


		while(t<1.0f){
			// With timeScale 1 at 50 frames per second, t grows by 0.02/1.5 ≈ 0.0133 a frame and
			// reaches 1 after 75 frames.
			t += Time.deltaTime * (Time.timeScale/1.5f);
			
			cam.transform.position = Vector3.Lerp(startingPos, camPositionSecond.transform.position, t);
			cam.transform.rotation = Quaternion.Lerp(startingRotation, camPositionSecond.transform.rotation, t);
			yield return 0;
		}

		// The animator is enabled only after the camera has arrived, so the drawer animation
		// starts after the move.
		animatorHolderSecretaryMain.GetComponentInChildren<Animator>().enabled =true;
		animatorHolderSecretaryMain.GetComponentInChildren<Animator>().SetBool("LowerAllDrawers", true);

	}



	// Update is called once per frame
	void Update () {
		if(LowerDrawerC3Script.correctPatternCheck == 1 && LowerDrawerC1Script.LastTrasitionC1 == 1 && LowerDrawerC2Script.LastTrasitionC2 == 1 && LowerDrawerC3Script.LastTrasitionC3 == 1 && cam.activeSelf){
			StartCoroutine(TransitionLap1());
		}
	}
}
