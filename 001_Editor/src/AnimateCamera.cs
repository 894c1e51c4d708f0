using UnityEngine;

public class AnimateCamera : MonoBehaviour {
	public GameObject parent;

	public string animname;
	public Transform child;

	public float thisdest;
	public float childest;

	//set back the user control
	public ChPaCamMove chpa;

	private float initialchild;
	private float initial;
	private bool set;
	private bool animplayed;
	private Vector3 temp;
	private bool in1; 
	private bool in2;
	//mouse press latched between fixed steps
	private bool clicked;



	// Use this for initialization
	void Start () {
	
	}

	void Update () {
		if(Input.GetMouseButtonDown(0)){
			clicked = true;
		}
	}

	void FixedUpdate () {
		//if animation is on
		if(parent.animation.IsPlaying(animname)){

			//if the animation just started
			if (!set){
				//get initial values
				initial = transform.localEulerAngles.y;
				// Euler angles come as 0–360; shifting to −180..180 makes Lerp take the short way,
				// e.g. 350 becomes −10.
				if (initial>=180){
					initial -= 360;
				}

				initialchild = child.localEulerAngles.x;
				if (initialchild>=180){
					initialchild -= 360;
				}

				//disable user control
				chpa.enabled = false;

				//set status
				set = true;
				animplayed = true;

		//if animation has started for some time
			}else if (animplayed){
				//rotate character facing certain angle (lerping temp.y)
				temp = transform.localEulerAngles;
				if (temp.y>=180){
					temp.y -= 360;
				}
				// In FixedUpdate deltaTime is the fixed step, so about 2% of the remaining angle
				// per step at 0.02 seconds.
				temp.y = Mathf.Lerp(temp.y,thisdest,Time.deltaTime);
				transform.localEulerAngles = temp;

				temp = child.localEulerAngles;
				if (temp.x>=180){
					temp.x -= 360;
				}
				temp.x = Mathf.Lerp(temp.x,childest,Time.deltaTime);
				child.localEulerAngles =temp;
			
			}

		}else if (!chpa.enabled && animplayed){
			in1 = false;
			in2 = false;

			temp = transform.localEulerAngles;
			if (temp.y>=180){
				temp.y -= 360;
			}
			temp.y = Mathf.Lerp(temp.y,initial,Time.deltaTime);
			transform.localEulerAngles = temp;
			
			// Each axis counts as settled within 0.05 degrees of its captured start.
			if (Mathf.Abs(temp.y-initial) < 0.05f){
				in1 = true;
			}
			
			temp = child.localEulerAngles;
			if (temp.x>=180){
				temp.x -= 360;
			}
			temp.x = Mathf.Lerp(temp.x,initialchild,Time.deltaTime);
			child.localEulerAngles = temp;
			
			if (Mathf.Abs(temp.x-initialchild) < 0.05f){
				in2 = true;
			}

			// Control returns only on a click after both axes settle. Clearing set makes the next
			// playback recapture its start angles.
			if (in1 && in2){
				//enable user control
				if(clicked){
					chpa.enabled = true;
					enabled = false;
				}

				set = false;
			}
		}
		clicked = false;
	}
}
