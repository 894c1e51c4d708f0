using UnityEngine;

/// <summary>
/// Plays the C1..C3 clips one per frame in order, then Open once all five pushes are done.
/// </summary>
public class SculptureCAnim : MonoBehaviour {

	public PushSculptureC5 c5;
	public bool playC1;
	public bool playC2;
	public bool playC3;
	public bool playOpen;
	public GameObject lightCollider;
	public GameObject lightLerp;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		// else-if chain starts at most one clip per frame, keeping the order fixed.
		if (c5.playAnimC1 && !playC1) {
			animation.Play ("C1");
			playC1 = true;
				}
		else if (c5.playAnimC2 && !playC2 && playC1) {
						animation.Play ("C2");
						playC2 = true;
				} 
		else if (c5.playAnimC3 && playC2 && playC1 && !playC3) {
						animation.Play ("C3");
						playC3 = true;
				}
		else if (playC1 && playC2 && playC3 && !playOpen && c5.playAnimC4 && c5.playAnimC5) {
			if(GetComponent<PuzzleElementController>() != null)
			{
				GetComponent<PuzzleElementController>().SolvePuzzle();
			}
			animation.Play ("Open");
			playOpen = true;
			lightCollider.collider.enabled = true;
				}
		// One lerp step at 5x deltaTime each frame once playOpen is set.
		if (playOpen) {
			lightCollider.transform.position = Vector3.Lerp(lightCollider.transform.position,lightLerp.transform.position,Time.deltaTime * 5f);
		}
	}
}
