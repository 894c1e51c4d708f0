/*
 * Steers the bat toward target every frame, turning gradually and moving forward at a fixed speed.
 * Clicking the bat makes rp pick a new random position.
 */
using UnityEngine;

public class BatFly : MonoBehaviour {

	public Transform target;
	public RandomPosiion rp;
	private Vector3 direction;
	private Quaternion lookrot;
	private float speed;
	
	void Start () {
		speed=2f;
	}

	void Update () {
		FlyToTarget();
	}
	
	void FlyToTarget()
	{
		direction = target.position - transform.position;
		lookrot = Quaternion.LookRotation(direction);
		transform.rotation = Quaternion.Lerp(transform.rotation, lookrot, Time.deltaTime * 2.0f);
		transform.Translate(new Vector3(0,0,1) * speed * Time.deltaTime);
	}
	
	void OnMouseDown()
	{
		rp.Deviate();
	}
}
