/*
 * On any trigger contact, drops the torch at the player's position as a dark physics prop. It
 * detaches the torch from its parent, switches on its rigidbody with a small push, zeroes all its
 * lights and hides the flame.
 */
using UnityEngine;

public class scare9Trigger : MonoBehaviour {

	public GameObject flametorch;

	public GameObject torchLight;

	public GameObject flame;

	public GameObject player;
	

	// Use this for initialization
	void Start () 
	{
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// The parameterless signature means this reacts to every collider, not only the player.
	/// </summary>
	public void OnTriggerEnter()
	{

		// Detaching first lets the new position and scale apply in world space, independent of the
		// former parent.
		flametorch.transform.parent = null;

		flametorch.transform.position = player.transform.position;

		flametorch.rigidbody.isKinematic = false;

		flametorch.rigidbody.AddForce(1,0,1);

		flametorch.SetActive(true);

		flametorch.GetComponent<Torchelight>().IntensityLight = 0;

		flametorch.GetComponent<Torchelight>().MaxLightIntensity = 0;

		torchLight.light.intensity = 0;

		torchLight.light.range = 0;

		flame.SetActive(false);

		// The scale is set after activation, so the torch appears at three times its own size.
		flametorch.transform.localScale = new Vector3(3,3,3);

	}
}
