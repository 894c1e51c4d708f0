/*
 * Drives a wolf that patrols a ring of waypoint transforms with a NavMeshAgent and chases or
 * attacks the player inside its trigger. Update steers toward the current waypoint and advances on
 * arrival. OnTriggerStay either halts the agent to attack or moves the current waypoint onto the
 * player so Update chases them. Update re-enables a halted agent once the player is far enough
 * away. OnTriggerExit restores patrol speed and animation.
 */
using UnityEngine;



public class WolfAIScript : MonoBehaviour
{
    public Transform[] wayPointsForWildWolf;
	public Transform[] wayPointsForWildWolfTempStorage;
	public Transform playersTransform;
    public NavMeshAgent wolfNavMeshAgent;
    public GameObject wolfGameObject;
	Vector3 tempPosition;
    /// <summary>
    /// These indexes are static, so every wolf with this component shares one waypoint index and
    /// one storage index.
    /// </summary>
    static int indexOfArray;
	static int indexOfArrayTemp;

    static bool triggeredWolf = false;
	public Animator wolfAnimator; // assign it in the Inspector
	Transform EnemyEnteredBoarCollider;


	/// <summary>
	/// Loading scene 0 clears the shared static state, so patrol restarts at the first waypoint.
	/// </summary>
	void OnLevelWasLoaded(int level)
	{
		if (level == 0)
		{
			indexOfArrayTemp = 0;
			indexOfArray = 0;
			triggeredWolf = false;
		}
	}



	void Update()
    {
		// The shared index can exceed this wolf's array length, so it wraps before indexing.
		if (indexOfArray >= wayPointsForWildWolf.Length) {
			indexOfArray = 0;
		}
		// Being within 0.8 units counts as arrival; farther away, the agent keeps steering to the
		// current waypoint.
		if (Vector3.Distance (wolfGameObject.transform.position, wayPointsForWildWolf [indexOfArray].transform.position) >= 0.8f &&
		    wolfNavMeshAgent.enabled == true) {
			wolfNavMeshAgent.destination = wayPointsForWildWolf[indexOfArray].transform.position;
		} 
		else if (wolfNavMeshAgent.enabled == true) {
			wolfNavMeshAgent.speed = 5f;
			wolfAnimator.speed = 1.2f;
			indexOfArray++;

			// After the last waypoint, waypoint 0 moves to the next stored position. With 3
			// waypoints and 2 stored ones, the first lap's end uses storage 0 and the second uses
			// storage 1, then it cycles back.
			if (indexOfArray == wayPointsForWildWolf.Length) {
				indexOfArray = 0;
				wayPointsForWildWolf[indexOfArray].transform.position = wayPointsForWildWolfTempStorage[indexOfArrayTemp].transform.position;
				indexOfArrayTemp++;

				if (indexOfArrayTemp >= wayPointsForWildWolfTempStorage.Length) {
					
					indexOfArrayTemp = 0;
				}
                
			}

		} 
		else if (wolfNavMeshAgent.enabled == false && 
		        Vector3.Distance (wolfGameObject.transform.position, playersTransform.transform.position) >= 5f) {
			// After an attack disables the agent, patrol resumes only once the player is at least
			// 5 units away.
			wolfNavMeshAgent.enabled = true;
		}
    }
    void OnTriggerStay(Collider other)
	{
		if (!triggeredWolf && other.gameObject.name == (playersTransform.gameObject).name) {
			// Distance plus 2 at most 5 means within 3 units, so the wolf stops, faces the player
			// and attacks.
			if ((Vector3.Distance (wolfGameObject.transform.position, playersTransform.transform.position)) + 2 <= 5) {
				wolfNavMeshAgent.enabled = false;
				wolfGameObject.transform.LookAt (playersTransform.transform);
				wolfAnimator.SetBool ("isWalk", false);
				wolfAnimator.SetBool ("isAttack", true);
			} else {
				wolfNavMeshAgent.enabled = true;
				// Otherwise the player's local position, flattened to y = 0, overwrites the
				// current waypoint, and Update chases it at double patrol speed.
				tempPosition = playersTransform.transform.localPosition;
				tempPosition.y = 0f;
				wayPointsForWildWolf [indexOfArray].transform.position = tempPosition;
				wolfNavMeshAgent.speed = 10f;
				wolfAnimator.speed = 2f;
				// The animation returns to walking only while the boar event state equals 2.
				if (WildBoarMeshEventHandler.wildBoarEventState == 2.0f) {
					wolfAnimator.SetBool ("isWalk", true);
					wolfAnimator.SetBool ("isAttack", false);
				}
			}
		}


	}
	/// <summary>
	/// Leaving the trigger restores the patrol speed and the walk animation.
	/// </summary>
	void OnTriggerExit(Collider other)
	{
		if (other.gameObject.name == (playersTransform.gameObject).name) {
			wolfNavMeshAgent.speed = 5f;
			wolfAnimator.speed = 1.2f;
			triggeredWolf = false;

			wolfAnimator.SetBool ("isWalk", true);
			wolfAnimator.SetBool ("isAttack", false);
		}
	}
}

/// <summary>
/// Uses the same patrol and chase as above, with a wider attack band and a faster chase. Its walk
/// animation reset depends on a damage value.
/// </summary>
public class WolfAIScriptAfterBoar : MonoBehaviour
{
    public Transform[] wayPointsForWildWolf;
	public Transform[] wayPointsForWildWolfTempStorage;
	public Transform playersTransform;
    public NavMeshAgent wolfNavMeshAgent;
    public GameObject wolfGameObject;
	Vector3 tempPosition;
    static int indexOfArray;
	static int indexOfArrayTemp;

    static bool triggeredWolf = false;
	public Animator wolfAnimator; // assign it in the Inspector
	Transform EnemyEnteredBoarCollider;


	void OnLevelWasLoaded(int level)
	{
		if (level == 0)
		{
			indexOfArrayTemp = 0;
			indexOfArray = 0;
			triggeredWolf = false;
		}
	}



	void Update()
    {
		if (Vector3.Distance (wolfGameObject.transform.position, wayPointsForWildWolf [indexOfArray].transform.position) >= 0.8f &&
		    wolfNavMeshAgent.enabled == true) {
			wolfNavMeshAgent.destination = wayPointsForWildWolf[indexOfArray].transform.position;
		} 
		else if (wolfNavMeshAgent.enabled == true) {
			wolfNavMeshAgent.speed = 5f;
			wolfAnimator.speed = 1.2f;
			indexOfArray++;

			if (indexOfArray == wayPointsForWildWolf.Length) {
				indexOfArray = 0;
				wayPointsForWildWolf[indexOfArray].transform.position = wayPointsForWildWolfTempStorage[indexOfArrayTemp].transform.position;
				indexOfArrayTemp++;

				if (indexOfArrayTemp >= wayPointsForWildWolfTempStorage.Length) {
					
					indexOfArrayTemp = 0;
				}
                
			}

		} 
		else if (wolfNavMeshAgent.enabled == false && 
		        Vector3.Distance (wolfGameObject.transform.position, playersTransform.transform.position) >= 5f) {
			wolfNavMeshAgent.enabled = true;
		}
    }
    void OnTriggerStay(Collider other)
	{
		if (!triggeredWolf && other.gameObject.name == (playersTransform.gameObject).name) {

			// Within 3.4 units the wolf faces the player and attacks. Between 3 and 3.4 the agent
			// stays enabled; below 3 it stops.
			if ((Vector3.Distance (wolfGameObject.transform.position, playersTransform.transform.position)) + 2 <= 5.4f) {
				wolfNavMeshAgent.enabled = true;
				if ((Vector3.Distance (wolfGameObject.transform.position, playersTransform.transform.position)) + 2 <= 5) {
					wolfNavMeshAgent.enabled = false;
				}
				wolfGameObject.transform.LookAt (playersTransform.transform);
				wolfAnimator.SetBool ("isWalk", false);
				wolfAnimator.SetBool ("isAttack", true);
			} else {
				wolfNavMeshAgent.enabled = true;
				tempPosition = playersTransform.transform.localPosition;
				tempPosition.y = 0f;
				wayPointsForWildWolf [indexOfArray].transform.position = tempPosition;
				wolfNavMeshAgent.speed = 14f;
				wolfAnimator.speed = 2f;
				// Walking resumes only when the damage value is 3, and clearing it to 0 limits
				// this to once per time it is set.
				if (AnimalCausingDamageScript.PatrollingDoggyOneDamageValue == 3f) {
					wolfAnimator.SetBool ("isWalk", true);
					wolfAnimator.SetBool ("isAttack", false);
					AnimalCausingDamageScript.PatrollingDoggyOneDamageValue = 0f;
				}
			}
		}


	}
	void OnTriggerExit(Collider other)
	{
		if (other.gameObject.name == (playersTransform.gameObject).name) {
			wolfNavMeshAgent.speed = 5f;
			wolfAnimator.speed = 1.2f;
			triggeredWolf = false;

			wolfAnimator.SetBool ("isWalk", true);
			wolfAnimator.SetBool ("isAttack", false);
		}
	}
}
