using UnityEngine;

public class wolf2 : MonoBehaviour {

	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{	
		// Called every frame to hold the "idle2" loop.
		animation.Play("idle2");
	}
}
