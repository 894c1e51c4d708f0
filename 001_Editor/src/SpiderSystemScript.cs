/*
 * Keeps a spider object pinned to the `tip` transform with its "Forward" animation looping. A
 * click grows or shrinks `web` toward `targetscale` and enables an optional "Sound_MoveUp" child
 * for the duration of that motion.
 */
using UnityEngine;

public class SpiderSystemScript : MonoBehaviour {
	public Transform tip;
	public Transform web;
	public bool clicked;
	public Vector3 targetscale;
	public float speed;
	public GameObject spikeMovement;

	// Use this for initialization
	void Start () {
		// The sound child is optional. Without it, the null checks skip all sound toggling.
		Transform temp = transform.Find("Sound_MoveUp");
		if(temp!=null){
			spikeMovement = temp.gameObject;
		}
	}
	
	// Update is called once per frame
	void Update () {

		// The position is copied from `tip` every frame, so `tip` fully controls where the spider
		// is.
		transform.position = tip.position;
		if(!animation.IsPlaying("Forward"))
			animation.CrossFade("Forward");

		if(clicked){
			web.localScale = Vector3.Lerp(web.localScale, targetscale, Time.deltaTime*speed);
			// The lerp only approaches `targetscale`, so a scale difference under 0.1 counts as
			// done. This clears `clicked`, and a later click can run the motion again.
			if((web.localScale - targetscale).magnitude < 0.1f){
				StopMovement();
			}
		}
	}

	/// <summary>
	/// Clicks that arrive while the web is already moving are ignored.
	/// </summary>
	void OnMouseDown(){
		if(!clicked){
			clicked = true;
			if(spikeMovement!=null){
				spikeMovement.gameObject.SetActive(true);
			}
		}
	}

	void StopMovement(){
		clicked = false;
		if(spikeMovement!=null){
			spikeMovement.gameObject.SetActive(false);
		}
	}
}
