using UnityEngine;

public class wolf1 : MonoBehaviour {

	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
		// Called every frame to hold the "idle1" loop.
		animation.Play("idle1");
	}
}
