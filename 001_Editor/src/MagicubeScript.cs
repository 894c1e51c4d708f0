/*
 * Drives one of three cube pieces. A click switches to the Obelix camera and starts a sequence
 * timed from hittime: for the first 5 s the colliders are off and the cube eases toward localz,
 * until 10 s the lasers fire and the camera moves to view, until 15 s the lasers stop, and until
 * 16 s the camera goes to final if all three pieces in css are clicked, or else to initial. Until
 * 17 s the colliders come back. While not clicked, the cube eases back to initialz and the
 * one-shot flags reset.
 */
using UnityEngine;
using System.Collections;

public class MagicubeScript : MonoBehaviour {

	public bool clicked;
	public float localz;
	public float initialz;
	Vector3 pos;
	
	public Transform buttonview;
	public Transform view;
	public Transform initial;
	public Transform final;
	public Renderer[] lights;
	public Renderer[] lasers;
	public Collider[] cols;
	/// <summary>
	/// Read at indexes 0..2 in the 16-second step, so it needs at least three entries.
	/// </summary>
	public MagicubeScript[] css;
	public Transform cam;
	public Renderer spritesheet;
	public EgyptReset er;
	float hittime;
	Color col;
	
	public GameObject inventory;
	public GameObject inventorypopup;
	public FirstPersonBeach Controls;
	public GameObject fpcam;
	public GameObject Obelixcam;
	public GameObject backbutton;
	
	public WSP_HighRezLaser[] LaserLights;
	bool isShowLaser;
	bool isHideLaser;
	bool isEgyptReset;

	public bool isRedRendering = true;

	void Start() {
		isShowLaser = false;
	}
	
	void Update () {		
		if(clicked){
			if(Time.time - hittime < 5){
				foreach (Collider col in cols){
					col.enabled = false;
				}
				
				pos = transform.localPosition;
				pos.z = Mathf.Lerp(pos.z, localz, Time.deltaTime);
				transform.localPosition = pos;
			}
			else if(Time.time - hittime < 10){
				// The flag makes the coroutine start once per click instead of on every frame of
				// the 5..10 s window.
				if (!isShowLaser)
					StartCoroutine(ShowLaser());
				isShowLaser = true;
				cam.transform.position = Vector3.Lerp(cam.transform.position, view.transform.position, Time.deltaTime * 5);
				cam.transform.rotation = Quaternion.Lerp(cam.transform.rotation, view.transform.rotation, Time.deltaTime * 5);
				
				if(isRedRendering) 
					AudioInventoryObj.egypt_red = true;
                else
                    AudioInventoryObj.egypt_blue = true;
			}			
			else if(Time.time - hittime < 15){
				if (!isHideLaser)
					StartCoroutine(HideLaser());
				isHideLaser = true;
			}
			else if(Time.time - hittime < 16){
				if(css[0].clicked && css[1].clicked && css[2].clicked){
					cam.transform.position = Vector3.Lerp(cam.transform.position, final.transform.position, Time.deltaTime * 5);
					cam.transform.rotation = Quaternion.Lerp(cam.transform.rotation, final.transform.rotation, Time.deltaTime * 5);
					
					// Guarded so enabletime is stamped only once, on the first frame all three
					// pieces are found clicked.
					if(!isEgyptReset){
						isEgyptReset = true;
						er.enabletime = Time.time;
					}
				}
				else{
					cam.transform.position = Vector3.Lerp(cam.transform.position, initial.transform.position, Time.deltaTime * 5);
					cam.transform.rotation = Quaternion.Lerp(cam.transform.rotation, initial.transform.rotation, Time.deltaTime * 5);
				}
			}
			else if(Time.time - hittime < 17){
				foreach (Collider col in cols){
					col.enabled = true;
				}
			}
		}
		else{
			// Clearing the one-shot flags here lets the next click replay the lasers and the
			// reset.
			isEgyptReset = false;
            pos = transform.localPosition;
            pos.z = Mathf.Lerp(pos.z, initialz, Time.deltaTime);
            transform.localPosition = pos;

			isShowLaser = false;
			isHideLaser = false;
		}
	}

	IEnumerator ShowLaser() {

		foreach(WSP_HighRezLaser laser in LaserLights){
			laser.isForever = true;
			laser.AutoFire = true;
			laser.gameObject.SetActive(true);
		}
		// Targets appear 4.5 s after firing starts, about 9.5 s after the click.
		yield return new WaitForSeconds(4.5f);
		foreach(WSP_HighRezLaser laser in LaserLights){
			laser.CurrentTarget.gameObject.SetActive(true);
		}
	}

	IEnumerator HideLaser() {
		foreach(WSP_HighRezLaser laser in LaserLights){
			laser.AutoFire = false;
			laser.isForever = false;
		}
		yield return null;
	}
	
	void OnMouseDown(){
		if (!inventory.activeSelf && !inventorypopup.activeSelf && !Cutscenes.cutscene && !FixSword.fpswordActive && !clicked)
        {
			backbutton.SetActive(true);
			clicked = true;
	        hittime = Time.time;
            
			fpcam.SetActive(false);
			Obelixcam.SetActive(true);
            fpcam.camera.depth = -1;
            
			FirstPersonBeach.Obelix = true;
			AudioInventoryObj.stone = true;
        }
    }

	/// <summary>
	/// Undoes the camera switch made in OnMouseDown; clicked itself is left as it is.
	/// </summary>
	public void OffObelixCam(){
		backbutton.SetActive(false);
		fpcam.SetActive(true);
		Obelixcam.SetActive(false);
		fpcam.camera.depth = 0;
		FirstPersonBeach.Obelix = false;
	}
}
