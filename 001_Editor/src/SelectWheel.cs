/*
 * While canMove is set, reads the horizontal drag of the first touch and cross-fades the wheel to
 * LeftAnim or RightAnim by drag direction; otherwise stops all animation each frame. A click, when
 * no inventory, popup, cutscene or sword view is active, disables the wheel's collider and loads
 * the Credits scene.
 */
using UnityEngine;

public class SelectWheel : MonoBehaviour {

	public GameObject wheel, chpaCam, mainFP,wheelCam, changeCam, exitWheel;
	public bool canMove;
	public float diffPos;
	public bool leftSwipe, rightSwipe;
	public bool wheelSelected;
	public GameObject inventory;
	public GameObject inventorypopup;
	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		if(canMove){
			// Only touches in the Moved phase count, so a resting finger leaves the current clip
			// playing.
			if (Input.touchCount > 0 && Input.GetTouch (0).phase == TouchPhase.Moved) {
				
				diffPos = Input.GetTouch (0).deltaPosition.x;

				// A negative delta means a leftward drag; a delta of exactly zero changes nothing.
				if(diffPos < 0f) {
					leftSwipe = true;
					animation.CrossFade("LeftAnim");
					animation.Stop ("RightAnim");
				}
				else if (diffPos > 0f) {
					rightSwipe = true;
					animation.CrossFade("RightAnim");
					animation.Stop ("LeftAnim");
				}
			}
		}
		else if(!canMove)
			animation.Stop();
	

	}

	public void OnMouseDown(){
		if (!inventory.activeSelf && !inventorypopup.activeSelf && !Cutscenes.cutscene && !FixSword.fpswordActive) {
			wheel.collider.enabled = false;
			Application.LoadLevel ("Credits");
		}
	}
}
