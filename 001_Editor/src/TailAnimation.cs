using UnityEngine;

public class TailAnimation : MonoBehaviour {

	public int count;
	public bool playAnim;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// count 1 calls Play every frame; count 2 stops the clip and resets count.
		if (count == 1) {
			animation.Play("anim");
		}
		else if (count == 2) {
			animation.Stop();
			count = 0;
		}
	}

	public void OnMouseDown () {
		count = count + 1;
	}
}
