/*
 * While unlock is set, solves any attached puzzle every frame and shows the key. It turns the key
 * for five seconds after starttime, then opens the door once through DoorScript. That step stamps
 * hittime and raises the door sound flag.
 */
using UnityEngine;

/// <summary>
/// Gets the key and opens door
/// </summary>
public class KeyHoleBehaviour : MonoBehaviour {
	public bool unlock;
    public float starttime;
    public GameObject key;//key animation part
    public GameObject door;//door to open
	
    void Start () {

    }
	
	void Update () {
		if(unlock) {
			if(GetComponent<PuzzleElementController>() != null){
				GetComponent<PuzzleElementController>().SolvePuzzle();
			}
            if(!key.activeSelf) key.SetActive(true);
            // starttime must be set by whoever raises unlock; a stale value skips the turn and
            // opens the door at once.
            if(Time.time - starttime < 5) key.transform.Rotate(-50 * Time.deltaTime, 0, 0);
            else {
                // The open check makes the door stamp and sound happen once, although this branch
                // runs every frame.
                if (door.GetComponent<DoorScript>().open == false)
                {
                    door.GetComponent<DoorScript>().open = true;
                    door.GetComponent<DoorScript>().hittime = Time.time;
					AudioInventoryObj.door1open = true;
                }
            }
		}
	}
}
