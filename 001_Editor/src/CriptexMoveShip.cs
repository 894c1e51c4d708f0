/*
 * Same one-finger ring drag as CriptexMove, but gated by the referenced OpenTruthCrypteXShip's
 * instance playAnim and without sound.
 */
using UnityEngine;

public class CriptexMoveShip : MonoBehaviour
{
	public GameObject ring;
	public bool move;
	public bool isrotating;
	public OpenTruthCrypteXShip open;
	public float rateOfrotate = 1f;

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
		if (!open.playAnim) {
			Rotate ();
		}
	}

	void Rotate ()
	{
		if (Input.touchCount > 0) {
			Touch touch = Input.GetTouch (0);
			// Only a touch count of exactly one is handled, so a second finger stops the rotation
			// until it lifts.
			if (Input.touchCount == 1 && move) {
				if (touch.phase == TouchPhase.Began) {
					isrotating = false;
				}

				if (touch.phase == TouchPhase.Moved && move) {
					ring.transform.Rotate (0f, -(touch.deltaPosition.y * rateOfrotate), 0f, Space.World);
					isrotating = true;	
				}
			}
		}
	}
}
