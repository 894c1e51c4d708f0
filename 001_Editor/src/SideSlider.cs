using UnityEngine;

public class SideSlider : MonoBehaviour {
	public Collider col,col2;
	public GameObject parent;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnMouseDown()
	{
		// Swaps colliders so the next tap goes to col2. There is no isPlaying check, unlike the
		// other sliders.
		col.enabled = false;
		col2.enabled = true;
		parent.animation.Play("sideslide");
		Invoke("SlideSound",4f);

		if (GetComponent<PuzzleElementController>() != null)
			GetComponent<PuzzleElementController>().SolvePuzzle();
	}
	void SlideSound()
	{
		AudioInventoryObj.wbslide = true;
	}
}
