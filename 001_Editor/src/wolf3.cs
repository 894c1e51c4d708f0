using UnityEngine;

public class wolf3 : MonoBehaviour
{
	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
		// Called every frame to hold the "idle3" loop.
		animation.Play("idle3");
	}
}
