/*
 * Opens the box once. When the static Sequence.sequence is set, Update hides the spikes; the open
 * flag then ensures that the puzzle solve, the animation, the audio flag and the gemstone collider
 * happen only on the first such frame.
 */
using UnityEngine;

public class OpenBox : MonoBehaviour {

	public bool playAnim;
	public bool open;
	public GameObject spikes;
	public Collider gemstone;
	public GameObject spikeCollider;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		if (Sequence.sequence == true) {
			playAnim = true;
			spikes.SetActive(false);
			spikeCollider.collider.enabled = false;
		}

		if (playAnim == true && !open) {
			if (GetComponent<PuzzleElementController>() != null) 
				GetComponent<PuzzleElementController>().SolvePuzzle();
			animation.Play("OpenBox");
			AudioInventoryObj.golgothaOp = true;
			open= true;
			gemstone.enabled = true;
		}
	}

}
