/*
 * Moves a spear toward the player each physics step while keeping it aimed at them. On reaching
 * the player, the spear disables itself, starts the `ArcadiaCamScript` hurt overlay at 0.75
 * opacity and takes 0.1 from `DestroyScript.playerhealth`.
 */
using UnityEngine;

public class ArcadiaSpearScript : MonoBehaviour {

	public GameObject player;
	private Vector3 initialpos;
	private Vector3 initialrot;

	private float speed;
	// Use this for initialization
	void Awake () {
		speed = 5.0f;
		initialpos = transform.localPosition;
		initialrot = transform.localEulerAngles;
	}

	/// <summary>
	/// Re-enabling the spear puts it back at its `Awake` pose, so each activation flies from the
	/// same start.
	/// </summary>
	void OnEnable(){
		transform.localPosition = initialpos;
		transform.localEulerAngles = initialrot;
	}
	
	// Update is called once per frame
	void Update () {
		transform.LookAt(player.transform);
		// The extra -45° yaw offsets the `LookAt` result by a fixed angle.
		transform.Rotate(0f, -45f, 0f);
	}

	void FixedUpdate () {
		transform.position = Vector3.MoveTowards(transform.position, player.transform.position, speed * Time.deltaTime);
		// The 0.05 radius counts as a hit. Deactivating the spear stops further hits until
		// something enables it again.
		if(Vector3.Distance(player.transform.position,transform.position) < 0.05f){
			gameObject.SetActive(false);
			if(Debug.isDebugBuild)
				Debug.Log("ArcadiaCamScript.playerhurt true");
			ArcadiaCamScript.playerhurt = true;
			ArcadiaCamScript.opacity = 0.75f;
			DestroyScript.playerhealth -= 0.1f;
		}
	}
}
