/*
 * Rotates sculptureA about world Y while exactly one finger drags after a mouse-down on this
 * object; mouse-up ends the hold. isRotating is cleared when a touch begins and set on each move.
 */
using UnityEngine;
using Pathfinding.Serialization.JsonFx;

public class TouchRotateSculptureA : MonoBehaviour {
    public GameObject sculptureA;
    public bool isRotating = false;
    public float RateOfRotate = 1f;
	public bool touchedobj;
    // Use this for initialization
    void Start () {
        
    }
	
	void OnMouseDown () {
			touchedobj = true;
			}

	void OnMouseUp(){
			touchedobj = false;
			}

    void Update () {
		
		if (Input.touchCount > 0)
		{
			Touch touch = Input.GetTouch(0);
			if (Input.touchCount == 1 && touchedobj)
			{
				if (touch.phase == TouchPhase.Began)
				{
					isRotating = false;
				}
				if (touch.phase == TouchPhase.Moved)
				{
					// Dragging right by deltaPosition.x = 20 at RateOfRotate 1 turns the sculpture
					// -20 degrees.
					sculptureA.transform.Rotate(0f, -touch.deltaPosition.x * RateOfRotate, 0f, Space.World);
					isRotating = true;
				}

			}
			
		}
    }
}
