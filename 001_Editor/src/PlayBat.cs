using UnityEngine;

public class PlayBat : MonoBehaviour {

	public Scare1PlayerTrigger batAnim;

	// Use this for initialization
	void Start ()
	{

	}
	
	// Update is called once per frame
	void Update ()
	{
		// The flying animation is driven by the trigger's startFly flag, played at 2.5 times
		// speed.
		if(batAnim.startFly)
		{
			animation["Fly"].speed = 2.5f;
			animation.Play("Fly");
		}
	}
}
