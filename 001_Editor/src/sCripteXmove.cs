/*
 * Rotates a ring around the world vertical axis by dragging a single finger, after the press has
 * begun on this object's collider. OnMouseDown and OnMouseUp toggle move. Update skips rotation
 * while OpenSymbol.playAnim is set.
 */
using UnityEngine;

public class sCripteXmove : MonoBehaviour 
{
	public GameObject ring;

	public bool move;

	public bool isrotating;

	public GameObject parent;

	public float rateOfrotate = 1.0f;
	// Use this for initialization
	void Start () {
	
	}
	
	public void OnMouseDown()
	{
		move = true;
	}

	public void OnMouseUp()
	{
		move = false;
	}


	// Update is called once per frame
	void Update () 
	{
		if(!OpenSymbol.playAnim)
		{
			Rotate();
		}
	}

	private void Rotate()
	{
		if (Input.touchCount > 0) 
		{
			// Only the first touch is read, and the rotation runs only when exactly one finger is
			// down.
			Touch touch = Input.GetTouch (0);
			
			if(Input.touchCount == 1 && move)
			{
				if(touch.phase == TouchPhase.Began)
				{
					isrotating = false;
				}
				if(touch.phase == TouchPhase.Moved && move)
				{
					// Vertical finger movement becomes yaw: a drag of 10 pixels upward with
					// rateOfrotate 1 turns the ring by -10 degrees.
					ring.transform.Rotate(0, -(touch.deltaPosition.y * rateOfrotate), 0, Space.World);
					isrotating = true;

					// The parent's sound is restarted only when it has stopped, so continuous
					// dragging does not retrigger it every frame.
					if(!parent.audio.isPlaying)
					{
						parent.audio.Play();
					}
				}
			}
		}
	}
}
