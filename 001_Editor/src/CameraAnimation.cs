/*
 * Plays an intro orbit on chpa. Starting at iniCamPos, chpa yaws at 50°/s while chpaChild tilts at
 * 5°/s until its rounded X angle reaches childLimit (60). Both then run backward to 0, after which
 * playCam clears and all three local rotations are zeroed.
 */
using UnityEngine;

public class CameraAnimation : MonoBehaviour {

	public GameObject iniCamPos;
	public GameObject chpa;
	public GameObject chpaChild;
	public GameObject cam;
	public bool camAnim;
	public bool cameraUp;

	public Vector3 reset;
	public float childLimit;
	public bool playCam;
	// Use this for initialization
	void Start () {
		chpa.transform.position = iniCamPos.transform.position;
		chpa.transform.rotation = iniCamPos.transform.rotation;
		reset = new Vector3 (0, 0, 0);
		childLimit = 60.0f;
		playCam = true;
	}

	// Update is called once per frame
	void Update () {
		if (playCam && chpa.activeSelf) {
			// Going from 0 to 60 at 5°/s takes about 12 s, during which chpa yaws roughly 600°;
			// rounding lets a fractional angle count as reaching the limit.
			if (Mathf.Round(chpaChild.transform.localEulerAngles.x) != childLimit && !cameraUp) {
					chpa.transform.Rotate (0.0f, Time.deltaTime * 50.0f, 0.0f, Space.World);
					chpaChild.transform.Rotate (Time.deltaTime * 5, 0.0f, 0.0f, Space.World);

				if(Mathf.Round(chpaChild.transform.localEulerAngles.x) == childLimit)
				{
					cameraUp = true;
				}
			}

			if(Mathf.Round(chpaChild.transform.localEulerAngles.x) != 0.0f && cameraUp)
			{
					chpa.transform.Rotate (0.0f, Time.deltaTime * -50.0f, 0.0f, Space.World);
					chpaChild.transform.Rotate (Time.deltaTime * -5, 0.0f, 0.0f, Space.World);
				
				if(Mathf.Round(chpaChild.transform.localEulerAngles.x) == 0.0f)
				{
					playCam = false;
					chpa.transform.localEulerAngles = reset;
					chpaChild.transform.localEulerAngles = reset;
					cam.transform.localEulerAngles = reset;
				}
			}
		}
	}
}
