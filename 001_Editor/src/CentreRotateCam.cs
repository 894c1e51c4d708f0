using UnityEngine;

public class CentreRotateCam : MonoBehaviour 
{	
	public GameObject parent;

	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update () 
	{
		// Auto-spins at 10 degrees per second while the parent animation plays. A one-finger drag
		// adds yaw from horizontal movement.
		if(parent.animation.isPlaying)
		{
			this.transform.Rotate(0f, 10f * Time.deltaTime, 0f);
		}
		if(Input.touchCount > 0)
		{
			if(Input.GetTouch(0).phase == TouchPhase.Moved)
			{
				this.transform.Rotate(0f, Input.GetTouch(0).deltaPosition.x * Time.deltaTime * 10f, 0f);
			}
		}
	}
}
