using UnityEngine;

/// <summary>
/// Pinch zoom by changing this object's Camera field of view, clamped to the inward and outward
/// limits.
/// </summary>
public class TouchZoom : MonoBehaviour
{
	public float zoomSpeed = 0.5f;
	public float zoominLimit;
	public float zoomoutLimit;

	public Touch touchZero;
	public Touch touchOne;

	public Vector2 touchzeroPrepos;
	public Vector2 touchonePrepos;

	public float prevtouchDeltaMag;
	public float touchDeltaMag;
	public float deltaMagdiff;

	// Use this for initialization
	void Start ()
	{

	}

	// Update is called once per frame
	void Update ()
	{
		// If there are two touches on the device...
		if (Input.touchCount == 2) {
			touchZero = Input.GetTouch (0);
			touchOne = Input.GetTouch (1);

			// Subtracting this frame's delta gives each finger's position in the previous frame.
			touchzeroPrepos = touchZero.position - touchZero.deltaPosition;
			touchonePrepos = touchOne.position - touchOne.deltaPosition;
			prevtouchDeltaMag = (touchzeroPrepos - touchonePrepos).magnitude;
			touchDeltaMag = (touchZero.position - touchOne.position).magnitude;

			// Find the difference in the distances between each frame.
			float deltaMagdiff = prevtouchDeltaMag - touchDeltaMag;
			// Fingers moving apart make the difference negative, narrowing FOV to zoom in; e.g.
			// distance 100 to 120 with speed 0.5 takes 10 degrees off.
			GetComponent<Camera>().fieldOfView += deltaMagdiff * zoomSpeed;

			//Limit FOV
			GetComponent<Camera>().fieldOfView = Mathf.Clamp (GetComponent<Camera>().fieldOfView, zoominLimit, zoomoutLimit);
		}
	}
}
