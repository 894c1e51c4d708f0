/*
 * Spawns a random group of the three mosquitoes when the "FP" collider enters the trigger. While
 * spawned, they orbit `Pviot` by `OrbitDegrees` each frame, and 30 seconds later all three are
 * hidden again. `OnTriggerEnter` is a coroutine, which lets it wait out that delay.
 */
using UnityEngine;
using System.Collections;

public class MosquitoRotate : MonoBehaviour {
	
	public float RotationSpeed = 100.0f;
	public float OrbitDegrees = 1.0f;
	public GameObject Mosquito1;
	public GameObject Mosquito2;
	public GameObject Mosquito3;
	public Transform Pviot;
	private bool MosquitoSpawn;
	public int Spawn;
	
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
		// The orbit turn is per frame, not per second, so its speed depends on frame rate.
		// `RotationSpeed` plays no part in it.
		if(MosquitoSpawn)
		{
			Mosquito1.transform.RotateAround(Pviot.position, -Vector3.up, OrbitDegrees);
			Mosquito2.transform.RotateAround(Pviot.position, -Vector3.up, OrbitDegrees);
			Mosquito3.transform.RotateAround(Pviot.position, -Vector3.up, OrbitDegrees);
		}
	}
	
	IEnumerator OnTriggerEnter (Collider Player) 
	{
		if(Player.name == "FP")
		{
			// The integer `Random.Range` excludes its upper bound, so `Spawn` is 1–7. Each value
			// maps to a different non-empty set of mosquitoes, so every entry spawns at least one.
			Spawn = Random.Range(1, 8);
			if (Spawn == 1)
			{
				MosquitoSpawn = true;
				Mosquito1.SetActive(true);
			}
			if(Spawn == 2)
			{
				MosquitoSpawn = true;
				Mosquito2.SetActive(true);
			}
			if(Spawn == 3)
			{
				MosquitoSpawn = true;
				Mosquito3.SetActive(true);
			}
			
			if(Spawn == 4)
			{
				MosquitoSpawn = true;
				Mosquito1.SetActive(true);
				Mosquito2.SetActive(true);
			}
			
			if(Spawn == 5)
			{
				MosquitoSpawn = true;
				Mosquito1.SetActive(true);
				Mosquito3.SetActive(true);
			}
			if(Spawn == 6)
			{
				MosquitoSpawn = true;
				Mosquito2.SetActive(true);
				Mosquito3.SetActive(true);
			}
			if(Spawn == 7)
			{
				MosquitoSpawn = true;
				Mosquito1.SetActive(true);
				Mosquito2.SetActive(true);
				Mosquito3.SetActive(true);
			}
			
			if(Debug.isDebugBuild)
				Debug.Log("Player Has Collided Spawn Mosquito");
			
			if(MosquitoSpawn)
			{
				// Re-entering during the wait starts another coroutine. The earliest one to finish
				// hides all mosquitoes, even ones that a later entry showed.
				yield return new WaitForSeconds (30);
				Mosquito1.SetActive(false);
				Mosquito2.SetActive(false);
				Mosquito3.SetActive(false);
				MosquitoSpawn = false;
			}
		}
	}
}
