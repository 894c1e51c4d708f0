/*
 * Opens a door when the player clicks this object from close range. While the mouse button is
 * held, a ray from fpcam must hit a collider with this object's name within 3 units. A hit sets
 * trigger once, records the time, plays the sound and solves any attached puzzle. From then on
 * Update nudges this object along z for 2 seconds and turns the door about y for 7 seconds.
 */
using UnityEngine;

public class DoorOpen : MonoBehaviour {

    public GameObject door;
    public GameObject fpcam;
    public AudioClip sound;
    Ray ray;
    RaycastHit hit;
    /// <summary>
    /// Only Start clears this, so once set it stays set and the door opens only once.
    /// </summary>
    bool trigger;
    Vector3 pos;
    Vector3 angles;
    float hittime;


    void  Start (){
        trigger=false;   
    }
    void  Update (){
        if(Input.GetMouseButton(0)){
            HitTest();
        }
        if(trigger){
            GoIn();
            OpenDoor();
        }
    }

    void GoIn()
    {
        if(Time.time-hittime<2f){
            pos = transform.position;
            // Each step is deltaTime squared, so the movement depends on frame rate and is tiny;
            // at 60 frames per second it is about 0.0003 units per frame.
            pos.z = pos.z +Time.deltaTime*Time.deltaTime;
            transform.position = pos;
        }
    }

    void OpenDoor()
    {
        if(Time.time-hittime<7f)
        {
            angles = door.transform.eulerAngles;
            // Turning 10 degrees per second for 7 seconds rotates the door about 70 degrees in
            // total.
            angles.y = angles.y+10f*Time.deltaTime;
            door.transform.rotation = Quaternion.Euler(angles);
        }
    }

    void  HitTest (){
        //任务引导打开时，无法打开快关门.
        if (GameUIController.GetInstance() != null && GameUIController.GetInstance().IsOpenedBuyHintWindow())
        {
            return;
        }

        ray = fpcam.camera.ScreenPointToRay(Input.mousePosition);
        if(Physics.Raycast(ray, out hit))
        {
            // The hit is matched by name, not by object, so any collider with the same name as
            // this object also counts.
            if(hit.collider.name == this.name)
            {
                float dist = (fpcam.transform.position - transform.position).magnitude;

				if(Debug.isDebugBuild)
				{
					Debug.Log("hit.collider.name clicked  , Distance is longger than 3.0 , ignore. currrent dist " + dist);
				}

				if( dist > 3.0f )
				{
					return;
				}

                if(!trigger){
                    trigger=true;
                    hittime = Time.time;
                    AudioInventoryObj.door1open = true;
                    audio.PlayOneShot(sound);
					if(Debug.isDebugBuild)
					{
						Debug.Log("Door is opened . ");
					}
                    var pe = GetComponent<PuzzleElementController>();
                    if(pe != null)
                    {
                        pe.SolvePuzzle();
                    }
                }
            }
        }
    }
}
