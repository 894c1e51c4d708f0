/*
 * Glowing-eyes scare. Entering the trigger once shows the eyes and starts a 5-second cutscene on
 * them. Update moves them to finalEyePos at 0.75 units per second while their two lights fade, and
 * hides them when they arrive.
 */
using UnityEngine;

public class scare4Trigger : MonoBehaviour {

	public GameObject eyes;

	public GameObject eye1;

	public GameObject eye2;

	public GameObject finalEyePos;

	public bool showEyes;

	public bool reached;
	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
		if(showEyes && !reached)
		{
			eyes.transform.position = Vector3.MoveTowards(eyes.transform.position, finalEyePos.transform.position, Time.deltaTime * 0.75f);

			// Each light loses a deltaTime fraction of its intensity per frame, about e^(-t), so
			// it is near zero but not off when the eyes arrive.
			eye1.light.intensity = Mathf.Lerp(eye1.light.intensity, 0, Time.deltaTime);
			eye2.light.intensity = Mathf.Lerp(eye2.light.intensity, 0, Time.deltaTime);
		}

		// Arriving also clears showEyes, which stops the motion block.
		if(eyes.transform.position == finalEyePos.transform.position)
		{
			reached = false;
			showEyes = false;
			eyes.SetActive(false);
		}
	}

	public void OnTriggerEnter(Collider col)
	{
		if(col.name == "FP")
		{
			// Disabling the collider makes this a one-time event.
			collider.enabled = false;

			showEyes = true;
			eyes.SetActive(true);

			Cutscenes.cutscenetime = 5.0f;
			Cutscenes.settime = true;
			Cutscenes.lookobject = eyes;
			Cutscenes.cutscene = true;
		}
	}

}
