using UnityEngine;

public class TrapScript : MonoBehaviour {

	public TrapHooks t1, t2;
	public Rigidbody rgbd;
	private bool hitp;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnTriggerEnter (Collider hit) {
		// Fires once, and only for an object named "FP": springs both hooks, drops the body and
		// takes half the health.
		if (hit.name == "FP" && hitp == false) {
			t1.hooked = true;
			t2.hooked = true;
			rgbd.isKinematic = false;
			DestroyScript.playerhealth -=0.5f;
			DestroyScript.playerhealth = Mathf.Max(DestroyScript.playerhealth, 0);
			hitp = true;
		}
	}
}
