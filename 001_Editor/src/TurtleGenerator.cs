/*
 * Spawns turtles near the player when the beach event fires, for both entering and leaving, at
 * most once per regen_time seconds of real time. Each run creates gen_count turtles five seconds
 * apart and parents them to this object. Each turtle is placed on the terrain and rotated to face
 * along the world-origin-to-player direction.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class TurtleGenerator : MonoBehaviour {
	public GameObject turtlePrefabs;

	public float gen_radius = 50;
	public float regen_time = 30;	//30sec
	public int gen_count = 3;
	private float old_gen_time;

	void Start () {
		// Starting one full period in the past lets the first beach event spawn turtles at once.
		old_gen_time = - regen_time;
	}

	void OnEnable () {
		GlobalController.OnPlayerOnBeach += OnPlayerOnBeach;
	}

	void OnDisable () {
		GlobalController.OnPlayerOnBeach -= OnPlayerOnBeach;
	}

	void OnPlayerOnBeach (bool isEnter) {
		if (Debug.isDebugBuild) Debug.Log ("OnPlayerOnBeach isEnter " + isEnter);

		if (Time.realtimeSinceStartup - old_gen_time >= regen_time) {
			StartCoroutine (GenerateTurtles());

			old_gen_time = Time.realtimeSinceStartup;
		}
	}

	IEnumerator GenerateTurtles () {
		for (int i=0; i<gen_count; i++) {		
			GenerateTurtle();
			yield return new WaitForSeconds(5);
		}
	}

	private void GenerateTurtle () {

		if (turtlePrefabs != null) {

			Vector3 new_turtle_pos = GetTurtleNewPos ();
			GameObject turtleObject = (GameObject) Instantiate (turtlePrefabs, new_turtle_pos, GetDirection ());
			turtleObject.transform.parent = transform;
				
			TurtleScript script = turtleObject.GetComponent<TurtleScript>();
			if (script != null) {
				script.p1.transform.position = turtleObject.transform.position;

				Vector3 player_pos = GlobalController.firstPersonController.transform.position;
				Vector3 center_pos = Vector3.zero;
				Vector3 v_dir = (player_pos - center_pos);
				// The turtle's second point p2 lies 10 units from its spawn point along the
				// origin-to-player direction, at the spawn height.
				Vector3 p2_pos = v_dir.normalized * 10 + script.p1.transform.position;
				p2_pos.y = script.p1.transform.position.y;
			
				script.p2.transform.position = p2_pos;
			}
		}
	}

	Vector3 GetTurtleNewPos () {

		Vector3 player_pos = GlobalController.firstPersonController.transform.position;
		Vector3 center_pos = Vector3.zero;
		Vector3 v_dir = (player_pos - center_pos);
		
		// The offset is random within a square of side 2 * gen_radius centred on the player, then
		// raised 1 unit above the sampled terrain height.
		Vector3 new_turtle_pos = player_pos + new Vector3 (gen_radius * Random.Range (-1f, 1f), 0, gen_radius * Random.Range (-1f, 1f));
		new_turtle_pos.y = Terrain.activeTerrain.SampleHeight (new_turtle_pos) + 1;

		if (Debug.isDebugBuild) Debug.Log ("new_turtle_pos " + new_turtle_pos.x + " " + new_turtle_pos.y + " " + new_turtle_pos.z);
		return new_turtle_pos;
	}

	Quaternion GetDirection () {

		Vector3 player_pos = GlobalController.firstPersonController.transform.position;
		Vector3 center_pos = Vector3.zero;
		Vector3 v_dir = (player_pos - center_pos);

		Quaternion rot = Quaternion.LookRotation (v_dir, Vector3.forward);
		return rot;
	}
}
