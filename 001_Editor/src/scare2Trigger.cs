/*
 * Shadow scare. Entering the trigger hides the player's controls and the book and sets moveShadow.
 * Update then slides the shadow to its final marker while fading its material alpha, keeps a
 * cutscene aimed at it, and hides it once nearly transparent. When the shadow reaches the marker,
 * the movement controls come back once; the megabook stays hidden here.
 */
using UnityEngine;

public class scare2Trigger : MonoBehaviour 
{

	public bool moveShadow;

	public bool shadowReached;

	public GameObject shadow;

	public GameObject finalShadowPos;

	public Color colo;

	public bool canMove;

	public GameObject mover;

	public GameObject holder;

	public GameObject fArrow;

	public GameObject bArrow;

	public GameObject lArrow;

	public GameObject rArrow;

	public GameObject megabook;

	/// <summary>
	/// To play the shadow audio only one time.
	/// </summary>
	private bool IsAudioPlay;

	// Use this for initialization
	void Start () 
	{
		// The starting colour is cached so each frame edits only the alpha of this copy before
		// writing it back.
		colo = shadow.renderer.material.color;

		IsAudioPlay = false;
	}
	
	// Update is called once per frame
	void Update ()
	{
		if(moveShadow && !shadowReached)
		{
			// To show cutscene on shadow action
			Cutscenes.cutscenetime = 5.0f;
			// These are set on every frame of the motion, so settime keeps restarting the cutscene
			// timer until the shadow arrives.
			Cutscenes.settime = true;
			Cutscenes.lookobject = shadow;
			Cutscenes.cutscene = true;

			if(!IsAudioPlay)
			{
				AudioInventoryObj.shadow = true;
				IsAudioPlay = true;
			}

			// At 1.5 units per second, a marker 3 units away is reached in about 2 seconds.
			shadow.transform.position = Vector3.MoveTowards(shadow.transform.position, finalShadowPos.transform.position, Time.deltaTime * 1.5f);
			// Alpha falls by a fraction of 0.4 times deltaTime each frame, roughly e^(-0.4t).
			// Starting from 1, it drops below 0.05 after about 7.5 seconds.
			colo.a = Mathf.Lerp(colo.a, 0, Time.deltaTime * 0.4f);
			shadow.renderer.material.color = colo;

			if(colo.a < 0.05f)
			{
				shadow.SetActive(false);
			}
		}

		// This check runs on every frame even when moveShadow is false, so a shadow already placed
		// on the marker counts as reached at once.
		if(shadow.transform.position == finalShadowPos.transform.position)
		{
			shadowReached = true;
		}

		if(shadowReached && !canMove)
		{
			mover.SetActive(true);
			holder.SetActive(true);
			fArrow.SetActive(true);
			bArrow.SetActive(true);
			rArrow.SetActive(true);
			lArrow.SetActive(true);

			canMove = true;
		}
	}

	public void OnTriggerEnter(Collider col)
	{
		if(col.name == "FP")
		{
			moveShadow = true;

			// Disabling this collider makes the scare fire only once.
			collider.enabled = false;

			mover.SetActive(false);
			holder.SetActive(false);
			fArrow.SetActive(false);
			bArrow.SetActive(false);
			rArrow.SetActive(false);
			lArrow.SetActive(false);

			megabook.SetActive(false);
		}
	}
}
