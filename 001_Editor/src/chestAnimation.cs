using UnityEngine;

public class chestAnimation : MonoBehaviour {

	public openChest chest;
	public bool playOpen;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
		// playOpen makes the open clip start only once.
		if ((chest.open) && (!playOpen)) {
			animation.Play("open");
			playOpen = true;
		}
	}
}
