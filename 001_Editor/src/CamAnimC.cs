/*
 * Once playAnim.isCollide is set, turns off ChPaCamMove and eases the camera's position and Euler
 * angles toward finPos, snapping the position when it is within 0.05 units and then setting
 * camLerp to end the move.
 */
using UnityEngine;

public class CamAnimC : MonoBehaviour {

	public GameObject cam;
	public ChPaCamMove script;
	public GameObject finPos;
	public LightCollider playAnim;
	public bool camLerp;

	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {

		if (playAnim.isCollide && !camLerp) {
			script.enabled = false;
			cam.transform.position = Vector3.Lerp(cam.transform.position, finPos.transform.position, Time.deltaTime * 2);
			cam.transform.eulerAngles = Vector3.Lerp(cam.transform.eulerAngles, finPos.transform.eulerAngles, Time.deltaTime * 5);
			
			// Only the position is snapped; rotation keeps easing until camLerp stops this branch.
			if(Vector3.Distance(cam.transform.position, finPos.transform.position) < 0.05f)
			{
				cam.transform.position = finPos.transform.position;
			}
			
			if (cam.transform.position == finPos.transform.position) {
				camLerp = true;
			}
		}
	}
}
