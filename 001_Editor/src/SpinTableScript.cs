/*
 * A click made while the inventory panels are closed and the table is idle solves the puzzle
 * element and reveals eye. It then spins the table top and, three seconds later, starts a
 * three-second cutscene on cutsceneobj. Audio plays only while the animation runs.
 */
using UnityEngine;

public class SpinTableScript : MonoBehaviour {
	public AudioClip sound;
	public GameObject eye,inventory,inventorypopup,cutsceneobj;
	
	void Start () {
	
	}

	void Update () {
		if(animation.isPlaying)
		{
			if(!audio.isPlaying)
				audio.Play();
		}
		else
			audio.Stop();
	}
	
	void OnMouseDown()
	{
		if(!inventory.activeSelf && !inventorypopup.activeSelf && !animation.isPlaying)
		{
			if(GetComponent<PuzzleElementController>()!=null)
			{
				GetComponent<PuzzleElementController>().SolvePuzzle();
			}
			if(!eye.activeSelf)
			eye.SetActive(true);
			animation.Play("438 - table top");
			Invoke("rotatePlayer",3f);
		}
	}
	
	public void rotatePlayer()
	{
			Cutscenes.cutscene = true;
			Cutscenes.cutscenetime = 3;
			Cutscenes.settime = true;
			Cutscenes.lookobject = cutsceneobj;
	}
}
