/*
 * Turns the cube with a one-finger drag, but only while this object's collider is held down. Awake
 * stores the cube's starting local position and rotation. Each OnEnable restores them and moves
 * campos back to initial, so the view resets whenever the object is enabled again. Mouse down and
 * up on the collider set and clear touchedobj, which gates the drag.
 */
using UnityEngine;


//for rotating the cubemap to touch gesture
public class TouchRotate : MonoBehaviour {
	
	public GameObject cube;
	
	//touch
	public bool isRotating;
	public float RateOfRotate = 1.0f;
	public bool touchedobj = false;
	
	public Transform initial;
	public Transform campos;

	
	//save position
	Vector3 cubepos;
	Vector3 cuberot;
	

	void Awake() {
		cubepos = cube.transform.localPosition;
		cuberot = cube.transform.localEulerAngles;
		
	}
	
	void OnEnable () {
		campos.position = initial.position;
		campos.rotation = initial.rotation;
		cube.transform.localPosition = cubepos;
		cube.transform.localEulerAngles = cuberot;
	}
	
	
	void OnMouseDown () {
		touchedobj = true;
	}
	
	void OnMouseUp () {

		touchedobj = false;
	}
	
	// Update is called once per frame
	void Update () {
        if (touchedobj)
        {

            if (Input.touchCount > 0)
            {
                var touch = Input.GetTouch(0);
                //for single touch
                if (Input.touchCount == 1)
                {
                    // isRotating is cleared when a touch begins and set once it moves, so it shows
                    // whether the current touch has dragged.
                    if (touch.phase == TouchPhase.Began) { isRotating = false; }
                    if (touch.phase == TouchPhase.Moved)
                    {
                        // A horizontal drag spins the cube around world up, against the finger's
                        // direction. A vertical drag tilts it around world x. RateOfRotate sets
                        // the degrees turned per pixel moved.
                        cube.transform.Rotate(0, -touch.deltaPosition.x * RateOfRotate, 0, Space.World);
                        cube.transform.Rotate(touch.deltaPosition.y * RateOfRotate, 0, 0, Space.World);
                        isRotating = true;
                    }
                }
            }
        }
    }
}
