using UnityEngine;

public class Leopard : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {

		// Play is called every frame, so the "sit" clip stays on and restarts whenever it ends.
		animation.Play("sit");

	}
}
