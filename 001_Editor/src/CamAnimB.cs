/*
 * Drives a camera between two marker objects from flags on startAnim. While startAnim.down holds,
 * it pins the camera to finCamPos with ChPaCamMove off. Once startAnim.camAnim turns on, it eases
 * the camera back to iniCamPos, then re-enables ChPaCamMove and hides the exterior back button.
 */
using UnityEngine;

public class CamAnimB : MonoBehaviour {

	public GameObject Cam;
	public ChPaCamMove script;
	public Vector3 reset = new Vector3 (0, 0, 0);
	public GameObject iniCamPos;
	public GameObject finCamPos;
	public GameObject chpa;
	public PlayAnimation startAnim;
	public bool camLerp;
	public bool stopLerp;


	// Use this for initialization
	void Start () {
	}

	// Update is called once per frame
	void Update () {
		// camLerp is set by the easing branch, so pinning to finCamPos stops as soon as the return
		// trip begins.
		if (startAnim.down && !camLerp) {
			script.enabled = false;
			Cam.transform.localEulerAngles = reset;
			Cam.transform.position = finCamPos.transform.position;
			Cam.transform.rotation = finCamPos.transform.rotation;
		}

		if (startAnim.camAnim && !stopLerp) {
			camLerp = true;
			Cam.transform.position = Vector3.Lerp(Cam.transform.position, iniCamPos.transform.position, Time.deltaTime * 2);
			Cam.transform.rotation = Quaternion.Lerp(Cam.transform.rotation, iniCamPos.transform.rotation, Time.deltaTime * 2);
			
			// Lerp only approaches its target, so this snap is what lets the exact equality test
			// below pass.
			if(Vector3.Distance(Cam.transform.position, iniCamPos.transform.position) < 0.05f)
			{
				Cam.transform.position = iniCamPos.transform.position;
				Cam.transform.rotation = iniCamPos.transform.rotation;
			}
			
			if (Cam.transform.position == iniCamPos.transform.position) {
				script.enabled = true;

				stopLerp = true;

				if(ExteriorSceneUIManager.GetInstance() != null)
				{
					ExteriorSceneUIManager.GetInstance().HideBackButton();
				}
			}
		}
	}
}
