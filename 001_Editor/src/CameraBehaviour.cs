/*
 * While the "sideslide" animation plays, camera movement is switched off and the two pivots ease
 * toward the rotations of pos1 and pos2. Once it ends, movement comes back on unless
 * "slidekeyhole" is playing.
 */
using UnityEngine;

public class CameraBehaviour : MonoBehaviour {

	public GameObject jph, jpv;
	public Transform pos1,pos2;
	public ChPaCamMove chpa;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if (animation.IsPlaying("sideslide"))
		{
			chpa.enabled = false;
			// A Lerp factor of Time.deltaTime closes about 1/60 of the remaining angle per frame
			// at 60 fps, so the pivots settle gradually and never snap.
			jph.transform.localRotation = Quaternion.Lerp(jph.transform.localRotation, pos1.localRotation, Time.deltaTime);
			jpv.transform.localRotation = Quaternion.Lerp(jpv.transform.localRotation, pos2.localRotation, Time.deltaTime);
		}
		else if (!animation.IsPlaying("slidekeyhole"))
		{
			chpa.enabled = true;
		}
		
	}
}
