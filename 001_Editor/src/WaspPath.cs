/*
 * Flies a wasp in circles around one of two waypoints. When the player comes within `Distance`,
 * the wasp dives at them, and a hit hurts the player and sends it back toward the nest for 10
 * seconds. Entering the "WaspPath4" trigger picks a new circle at random.
 */
using UnityEngine;
using System.Collections;

public class WaspPath : MonoBehaviour {
	
	public GameObject Wasp;
	public Transform WayPoint1;
	public Transform WayPoint2;
	public float RotationSpeed = 100.0f;
	public float OrbitDegrees = 1.0f;
	private bool Cir1;
	private bool Cir2;
	private bool Bite;
	public GameObject FP;
	public GameObject WaspNest;
	private int Count;
	public float Distance;
	
	private int Range = 1;

	// Use this for initialization
	void Start () {
		Bite = true;
		Cir1 = true;
		Cir2 = false;
	}
	
	// Update is called once per frame
	void Update () {
	// The orbit runs every frame, even while the wasp is chasing or returning. The straight-line
	// moves below are added on top of it.
	if(Range == 1)
		Wasp.transform.RotateAround (WayPoint1.position, Vector3.up, OrbitDegrees);
	if(Range == 2)
		Wasp.transform.RotateAround (WayPoint2.position, Vector3.up, OrbitDegrees);
	
		
		// Chasing moves the wasp 1 unit per second toward the player.
		if(Bite)
		{
			if(Vector3.Distance(Wasp.transform.position, FP.transform.position) <= Distance)
			{
				Cir1 = false;
				Cir2 = false;
				Wasp.transform.position = Vector3.MoveTowards(Wasp.transform.position, FP.transform.position, Time.deltaTime * 1f);
			}
		}
		
	// After a bite, the wasp flies back to the nest at 1 unit per second until `Bite` is restored.
	if(Bite == false)
	{
		Wasp.transform.position = Vector3.MoveTowards(Wasp.transform.position, WaspNest.transform.position, Time.deltaTime * 1f);
	}
	}
	
	
	IEnumerator OnTriggerEnter (Collider Player) 
	{
		if(Player.name == "WaspPath4")
			{
			// The integer range excludes 3, so this picks circle 1 or 2.
			Range = Random.Range (1, 3);
			}
		
		if(Player.name == "FP")
		{
			// A hit takes 0.01 health and starts the exterior hurt overlay and sound.
			DestroyScript.playerhealth -= 0.01f;
			FirstPersonExterior.playerhurt = true;
			FirstPersonExterior.opacity = 0.75f;
			AudioInventoryObj.playerhurt = true;
			Bite = false;
			
			if(Bite == false)
				{
					// The coroutine keeps the wasp retreating for 10 seconds before it may bite
					// again.
					yield return new WaitForSeconds (10);
					Bite = true;
					if(Debug.isDebugBuild)
						Debug.Log("Bite" + Bite);
				}
			}
		}
	}
