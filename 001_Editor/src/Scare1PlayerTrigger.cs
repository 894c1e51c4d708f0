/*
 * Flies seven bats toward their own target markers once the player enters this trigger, and hides
 * each bat when it arrives. OnTriggerEnter sets the public startFly flag, which PlayBat also reads
 * to play the wing animation.
 */
using UnityEngine;

public class Scare1PlayerTrigger : MonoBehaviour {

	public GameObject bat1;

	public GameObject target1;

	public GameObject bat2;

	public GameObject target2;

	public GameObject bat3;

	public GameObject target3;

	public GameObject bat4;
	
	public GameObject target4;
	
	public GameObject bat5;
	
	public GameObject target5;

	public GameObject bat6;
	
	public GameObject target6;
	
	public GameObject bat7;
	
	public GameObject target7;

	/// <summary>
	/// This flag is set once and never cleared here, so the bats keep moving toward their targets
	/// every frame after the trigger fires.
	/// </summary>
	public bool startFly;

	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
		if(startFly)
		{
			// MoveTowards moves each bat at most 2 units per second and never overshoots. With a
			// target 6 units away, a bat arrives after about 3 seconds.
			bat1.transform.position = Vector3.MoveTowards(bat1.transform.position, target1.transform.position, Time.deltaTime * 2);
			bat2.transform.position = Vector3.MoveTowards(bat2.transform.position, target2.transform.position, Time.deltaTime * 2);
			bat3.transform.position = Vector3.MoveTowards(bat3.transform.position, target3.transform.position, Time.deltaTime * 2);
			bat4.transform.position = Vector3.MoveTowards(bat4.transform.position, target4.transform.position, Time.deltaTime * 2);
			bat5.transform.position = Vector3.MoveTowards(bat5.transform.position, target5.transform.position, Time.deltaTime * 2);
			bat6.transform.position = Vector3.MoveTowards(bat6.transform.position, target6.transform.position, Time.deltaTime * 2);
			bat7.transform.position = Vector3.MoveTowards(bat7.transform.position, target7.transform.position, Time.deltaTime * 2);

			// Because MoveTowards lands exactly on the target once the remaining distance is
			// within one step, this equality test does become true.
			if(bat1.transform.position == target1.transform.position)
			{
				bat1.SetActive(false);
			}

			if(bat2.transform.position == target2.transform.position)
			{
				bat2.SetActive(false);
			}

			if(bat3.transform.position == target3.transform.position)
			{
				bat3.SetActive(false);
			}

			if(bat4.transform.position == target4.transform.position)
			{
				bat4.SetActive(false);
			}

			if(bat5.transform.position == target5.transform.position)
			{
				bat5.SetActive(false);
			}

			if(bat6.transform.position == target6.transform.position)
			{
				bat6.SetActive(false);
			}
			if(bat7.transform.position == target7.transform.position)
			{
				bat7.SetActive(false);
			}
		}
	}

	/// <summary>
	/// Only a collider named "FP" starts the flight. A bat that has already reached its target is
	/// hidden, and starting again does not show it.
	/// </summary>
	public void OnTriggerEnter(Collider col)
	{
		if(col.name == "FP")
		{
			startFly = true;
		}
	}
}
