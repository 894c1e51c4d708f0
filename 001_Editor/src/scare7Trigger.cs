using UnityEngine;

public class scare7Trigger : MonoBehaviour {

	public GameObject wall;

	public GameObject wallPos;

	public GameObject fpCam;

	public bool fall;

	public bool near;

	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
		// do nothing if the references were lost
		if (wall == null || fpCam == null) {
			return;
		}

		if(!fall && !near)
		{

			// The wall starts falling once the camera comes within 5 units, and the fall sound is
			// queued at that moment.
			if (Vector3.Distance(wall.transform.position, fpCam.transform.position) < 5.0f) {
				near = true;
                AudioInventoryObj.doorfall = true;
			}

		}
		if(!fall && near)
		{
			wall.transform.position = Vector3.MoveTowards(wall.transform.position, wallPos.transform.position, Time.deltaTime * 2);

		}

		// MoveTowards lands exactly on wallPos, so fall becomes true and the wall stops moving.
		if(wall.transform.position == wallPos.transform.position)
		{
			fall = true;
		}
	}
}
