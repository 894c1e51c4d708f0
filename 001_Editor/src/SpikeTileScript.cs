/*
 * Raises its spikes quickly for 2 seconds after risetime and lowers them slowly otherwise;
 * risetime is set by the rise flag or directly by SBaseLever.
 */
using UnityEngine;

public class SpikeTileScript : MonoBehaviour {

	public GameObject[] spikes;
	public bool rise;
	public float risetime;
	public float localyhigh, localylow;
	private Vector3 pos;
	// Use this for initialization
	void Start () {
		// At load Time.time is near 0, so 0 - (-3) = 3 is past the 2-second window and the spikes
		// start by lowering.
		risetime = -3;
	}
	
	// Update is called once per frame
	void Update () {
		if (rise == true) {
			rise = false;
			risetime = Time.time;
		}
		if (Time.time - risetime < 2f) {
			foreach (GameObject spike in spikes) {
				pos = spike.transform.localPosition;
				// Rising uses ten times the lowering rate.
				pos.y = Mathf.Lerp(pos.y, localyhigh, 10f * Time.deltaTime);
				spike.transform.localPosition = pos;
			}
		} else {
			foreach (GameObject spike in spikes) {
				pos = spike.transform.localPosition;
				pos.y = Mathf.Lerp(pos.y, localylow, Time.deltaTime);
				spike.transform.localPosition = pos;
			}
		}
	}
}
