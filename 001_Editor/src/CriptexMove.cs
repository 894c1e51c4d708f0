/*
 * Spins ring about the world Y axis with a one-finger vertical drag. It starts with a press on
 * this object's collider, halts once OpenLogic.playAnim is set, and plays the parent's audio while
 * turning.
 */
using UnityEngine;

public class CriptexMove : MonoBehaviour
{
	public GameObject ring;
	public bool move;
	public bool isrotating;
	public GameObject parent;
	public float rateOfrotate = 1f;

	public AudioSource spinningSound;
	// Use this for initialization
	void Start ()
	{
	
	}

	public void OnMouseDown ()
	{
		move = true;	
	
	}

	public void OnMouseUp ()
	{
		move = false;
	
	}



	// Update is called once per frame
	void Update ()
	{
		if (!OpenLogic.playAnim) {
			Rotate ();
		}
	}

	void Rotate ()
	{
		if (Input.touchCount > 0) {
			Touch touch = Input.GetTouch (0);
			if (Input.touchCount == 1 && move) {
				if (touch.phase == TouchPhase.Began) {
					isrotating = false;
				}

				if (touch.phase == TouchPhase.Moved && move) {
					
					// Yaw per frame is -(deltaPosition.y × rateOfrotate): an upward drag of 10
					// pixels at rate 1 turns the ring -10 degrees.
					ring.transform.Rotate (0f, -(touch.deltaPosition.y * rateOfrotate), 0f, Space.World);
					isrotating = true;	
					if (!parent.audio.isPlaying) {
						parent.audio.Play ();
					}
				}
			}
		}
	}
}
