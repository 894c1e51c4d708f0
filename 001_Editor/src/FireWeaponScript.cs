/*
 * Each enabled projectile homes in on target and hurts the player if it arrives while still
 * kinematic. Clicking it knocks it loose and counts the click in the shared Firecount; at five
 * clicks, counted across all instances, Gem is shown. Timing restarts on every enable.
 */
using UnityEngine;

public class FireWeaponScript : MonoBehaviour {

	public static int Firecount = 0;
	public Transform target;
	private Vector3 direction;
	private Quaternion lookrot;
	private float speed;
	private float step;
	private bool clicked;
	private float clicktime;
	public GameObject parent;
	public GameObject Gem;
	void OnEnable()
	{
		speed = 10.0f;
		clicktime = Time.time;
		if(audio!=null)
		audio.Play();
	}

	void FixedUpdate()
	{
		// The arrival threshold is at least 0.01 but grows with the last frame's step, so a fast
		// projectile cannot skip past the target between frames.
		if(Vector3.Distance(transform.position, target.position) < Mathf.Max(0.01f, step) && rigidbody.isKinematic)
		{
			gameObject.SetActive(false);
			DestroyScript.playerhealth -= 0.05f;
			FirstPersonView.playerhurt=true;
			FirstPersonView.opacity = 0.75f;
			AudioInventoryObj.playerhurt=true;
		}
	}

	void Update () {
		Debug.Log("Firecount="+Firecount);
		// The checks run from the longest age down: after 15 seconds the object disables, after 10
		// it falls under physics, and before that it flies unless clicked.
		if(Time.time - clicktime > 15.0f)
		{
			gameObject.SetActive(false);
		}
		else if(Time.time - clicktime > 10.0f)
		{
			rigidbody.isKinematic=false;
		}
		else if(!clicked)
		{
			FlyToTarget();
		}
		 if(Firecount >= 5) {
            Gem.SetActive(true);
        }
	}
	
	void FlyToTarget()
	{
		direction = target.position - transform.position;
		lookrot = Quaternion.LookRotation(direction);
		transform.rotation = Quaternion.Lerp(transform.rotation, lookrot, 5 * Time.deltaTime);
		step = speed * parent.transform.localScale.x * Time.deltaTime;
		transform.Translate(new Vector3(0,0,1) * step);
	}
	
	void OnMouseDown()
	{
		Firecount++;		
		if(!clicked)
		{
			clicked=true;
			rigidbody.isKinematic=false;
			rigidbody.AddForce(0,1,0);
			clicktime=Time.time;
		}
	}
}
