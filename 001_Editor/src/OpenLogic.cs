/*
 * Once all five Sequence2 rings hold their target angles together, opens the cryptex once. It
 * slides the stone wall, plays Open, reports the solve and shows the gem eight seconds later. The
 * static playAnim also freezes CriptexMove rings.
 */
using UnityEngine;

public class OpenLogic : MonoBehaviour
{

	public Sequence2 r1;
	public Sequence2 r2;
	public Sequence2 r3;
	public Sequence2 r4;
	public Sequence2 r5;
	public AfterWaterRoomWall StoneWall;
	public static bool playAnim = false;
	public GameObject lid;
	public Transform lidt;

	public GameObject cam;
	public Transform campos;

	public GameObject gem;

	public bool isSolved;

	// Use this for initialization
	void Start ()
	{
		// Static fields keep their value across scene loads, so it is cleared here.
		playAnim = false;
	}
	
	// Update is called once per frame
	void Update ()
	{

		if (r1.csequence && r2.csequence && r3.csequence && r4.csequence && r5.csequence && !playAnim) {
			StoneWall.Gateslide = true;
			animation.Play ("Open");
			Invoke ("GemActivate", 8f);
			playAnim = true;
			AudioInventoryObj.cptx = true;
			if (GetComponent<PuzzleElementController> () != null) {
				GetComponent<PuzzleElementController> ().SolvePuzzle ();
			}
		}
		// After the clip ends, lid and camera each cover a deltaTime fraction of the remaining gap
		// per frame, easing toward their targets.
		if (playAnim && !animation.isPlaying) {
			lid.transform.position = Vector3.Lerp (lid.transform.position, lidt.position, Time.deltaTime);
			cam.transform.position = Vector3.Lerp (cam.transform.position, campos.position, Time.deltaTime);
			cam.transform.rotation = Quaternion.Lerp (cam.transform.rotation, campos.rotation, Time.deltaTime);

		}
	}

	void GemActivate ()
	{
		gem.SetActive (true);
		
	}

	void PipeSliding ()
	{

	}

}
