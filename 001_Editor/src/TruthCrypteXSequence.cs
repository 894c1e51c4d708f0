/*
 * Same angle check as Sequence2: csequence turns true once the ring's yaw has stayed inside either
 * window for more than two seconds.
 */
using UnityEngine;

public class TruthCrypteXSequence : MonoBehaviour
{
	
	public GameObject ring;
	public float ringUL1;
	public float ringUL2;
	public float ringLL1;
	public float ringLL2;
	public bool hit;
	public float timeSpan;
	public float rotation;
	public bool csequence;
	
	// Use this for initialization
	void Start ()
	{
	}
	
	// Update is called once per frame
	void Update ()
	{
		
		
		
		rotation = ring.transform.localEulerAngles.y;
		
		if (rotation > 180) {
			rotation -= 360;
		}
		// Bounds are exclusive. hit starts the timer only on entry, so moving directly from one
		// window into the other keeps the original start time.
		if (rotation < ringUL1 && rotation > ringLL1) {
			if (!hit) {
				hit = true;
				timeSpan = Time.time;
			}
		} else if (rotation < ringUL2 && rotation > ringLL2) {
			if (!hit) {
				hit = true;
				timeSpan = Time.time;
			}
		} else {
			if (hit) {
				hit = false;
			}
		}
		
		if (hit && Time.time - timeSpan > 2f) {
			
			csequence = true;
		} else {
			csequence = false;
			
		}
		
	
	}
}
