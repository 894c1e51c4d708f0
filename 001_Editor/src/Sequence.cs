/*
 * Checks a dial word entered one letter at a time. A click sets set, and the next Update compares
 * text_circle_obj's world yaw with the angle for the next letter in a fixed order of eight. A
 * match records that step and shows its text. A click at any other angle raises the spike tile,
 * takes 0.1 from the player's health and flags the hurt overlay and audio. Once all eight steps
 * are done, the static sequence flag goes up and the texts are hidden.
 */
using UnityEngine;

public class Sequence : MonoBehaviour {
	
	public static bool sequence = false;
	public bool set;
	public Vector3 rotation;
	public bool G1;
	public bool O1;
	public bool L1;
	public bool G2;
	public bool O2;
	public bool T1;
	public bool H1;
	public bool A1;
	public GameObject textg;
	public GameObject texto;
	public GameObject textl;
	public GameObject textg2;
	public GameObject texto2;
	public GameObject textt;
	public GameObject texth;
	public GameObject texta;
	public SpikeTileScript script;
	public Transform text_circle_obj;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Uses world euler y, in 0..360, so target 0 is matched near 0 and near 360.
		rotation = text_circle_obj.eulerAngles;

		// Each branch needs all earlier flags set and its own flag clear, so only the next
		// letter's angle can match, within 5 degrees either side. For example, 123 matches 126 but
		// 121 does not.
		if (Mathf.Abs(rotation.y - 126) < 5 && G1 == false){
			if (set == true){
				G1 = true;
				set = false;
				textg.SetActive(true);
			}
		} else if (Mathf.Abs(rotation.y - 234) < 5 && G1 == true && O1 == false){
			if (set == true){
				O1 = true;
				set = false;
				texto.SetActive(true);
			}
		} else if (Mathf.Abs(rotation.y - 144) < 5 && G1 == true && O1 == true && L1 == false){
			if (set == true){
				L1 = true;
				set = false;
				textl.SetActive(true);
			}
		}else if (Mathf.Abs(rotation.y - 126) < 5 && G1 == true && O1 == true  && L1 == true  && G2 == false){
			if (set == true){
				G2 = true;
				set = false;
				textg2.SetActive(true);
			}
		}else if (Mathf.Abs(rotation.y - 234) < 5 && G1 == true && O1 == true && L1 == true  && G2 == true  && O2 == false){
			if (set == true){
				O2 = true;
				set = false;
				texto2.SetActive(true);
			}
		}else if (Mathf.Abs(rotation.y - 36) < 5 && G1 == true && O1 == true && L1 == true  && G2 == true && O2 == true  && T1 == false){
			if (set == true){
				T1 = true;
				set = false;
				textt.SetActive(true);
			}
		}else if (Mathf.Abs(rotation.y - 342) < 5 && G1 == true && O1 == true && L1 == true  && G2 == true  && O2 == true && T1 == true  && H1 == false){
			if (set == true){
				H1 = true;
				set = false;
				texth.SetActive(true);
			}
		}else if (Mathf.Abs(Mathf.DeltaAngle(rotation.y, 0)) < 5 && G1 == true && O1 == true && L1 == true  && G2 == true  && O2 == true && T1 == true  && H1 == true  && A1 == false){
			if (set == true){
				A1 = true;
				set = false;
				texta.SetActive(true);
			}
		} else if (set == true){
			// Reached whenever set is true and no branch above matched. This includes standing at
			// an already-used letter's angle: with only G1 set and the dial still at 126, a second
			// click lands here.
			set = false;
			script.rise = true;
			DestroyScript.playerhealth -= 0.1f;
			FirstPersonExterior.playerhurt = true;
			FirstPersonExterior.opacity = 0.75f;
			AudioInventoryObj.playerhurt = true;


		}

		// This check runs every frame, so once all eight flags are set, sequence stays true and
		// the texts stay hidden.
		if (G1 == true && O1 == true && L1 == true && G2 == true && O2 == true && T1 == true && H1 == true && A1 == true) {
			sequence = true;
			if (textg.activeSelf == true){
				textg.SetActive(false);
			}
			if (texto.activeSelf == true){
				texto.SetActive(false);
			}
			
			if (textl.activeSelf == true){
				textl.SetActive(false);
			}
			if (textg2.activeSelf == true){
				textg2.SetActive(false);
			}
			
			if (texto2.activeSelf == true){
				texto2.SetActive(false);
			}
			
			if (textt.activeSelf == true){
				textt.SetActive(false);
			}
			
			if (texth.activeSelf == true){
				texth.SetActive(false);
			}
			if (texta.activeSelf == true){
				texta.SetActive(false);
			}
			
		}
	}

	/// <summary>
	/// Only records the click. The next Update evaluates it and clears set whatever the outcome.
	/// </summary>
	public void OnMouseDown(){
		set = true;
		AudioInventoryObj.golgothaButt = true;
	}
}
