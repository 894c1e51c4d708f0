/*
 * Flies a skull up to a marker when the player enters this trigger, then hides its eye and lets
 * physics drop it. OnTriggerEnter sets rise and starts a 10-second cutscene aimed at the skull.
 * Update first eases the skull's position toward finalPos and then its rotation. Once both are
 * close it shows the eye and starts the skullFall coroutine. The coroutine clears isKenetic, and
 * FixedUpdate reacts by making the skull's rigidbody non-kinematic, so gravity takes over on the
 * next physics step; the fall sound follows 0.7 seconds later.
 */
using UnityEngine;
using System.Collections;

public class FlyingSkull : MonoBehaviour 
{

	public GameObject skull;
	
	public GameObject skulleye;
	
	public GameObject finalPos;
	
	public bool rise;

	public GameObject holder;

	public GameObject mover;

	public GameObject fArrow;

	public GameObject bArrow;

	public GameObject lArrow;

	public GameObject rArrow;

    public AudioSource skull_fly_sound;

    public AudioSource skull_fall_sound;

	/// <summary>
	/// A false value here is a pending request for FixedUpdate to hand the skull to physics, not
	/// the rigidbody's current state; FixedUpdate sets it back to true once it has acted.
	/// </summary>
	private bool isKenetic = true;

	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
	
		if(rise)
		{
			// Lerp with Time.deltaTime closes a fraction of the remaining gap each frame, so the
			// skull slows as it nears the marker; at 60 fps that is about 1/60 of the gap per
			// frame.
			skull.transform.position = Vector3.Lerp(skull.transform.position, finalPos.transform.position, Time.deltaTime);
			
			// Rotation only begins after the position is within 0.01 units, so the skull turns in
			// place at the end of its flight.
			if(Vector3.Distance(skull.transform.position, finalPos.transform.position) < 0.01f)
			{
				skull.transform.eulerAngles = Vector3.Lerp(skull.transform.eulerAngles, finalPos.transform.eulerAngles, Time.deltaTime);
				
				if(Vector3.Distance(skull.transform.eulerAngles, finalPos.transform.eulerAngles) < 0.1f)
				{
					skulleye.SetActive(true);
					// Clearing rise keeps Update from starting the coroutine a second time.
					rise = false;

					// The coroutine is started by its string name, so renaming skullFall breaks
					// this call without any compile error.
					StartCoroutine("skullFall");
				}
			}
		}

	}
	
	public void OnTriggerEnter(Collider col)
	{
		if(col.name == "FP")
		{
			rise = true;

			Cutscenes.cutscenetime = 10.0f;
			Cutscenes.settime = true;
			Cutscenes.lookobject = skull;
			Cutscenes.cutscene = true;

            if (skull_fly_sound != null)
            {
                skull_fly_sound.Play();
            }
		}
	}

	public IEnumerator skullFall()
	{
		yield return new WaitForSeconds(2);
		
		// After the two-second wait this yields one more frame before the eye is hidden.
		yield return null;

		skulleye.SetActive(false);

		// FixedUpdate picks this up and switches on the skull's physics.
		isKenetic = false;

        yield return new WaitForSeconds(0.7f);

        PlayFallSound();

	}

    void FixedUpdate()
    {
        if (!isKenetic)
        {
            skull.rigidbody.isKinematic = false;
            skull.rigidbody.WakeUp();
            isKenetic = true;
        }
    }


    public void PlayFallSound()
    {
        if (skull_fall_sound != null)
        {
            skull_fall_sound.Play();
        }
    }
}
