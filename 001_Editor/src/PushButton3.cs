using UnityEngine;

public class PushButton3 : MonoBehaviour
{
	
	public bool press;
	public GameObject sculpD;
	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}

	public void OnMouseDown ()
	{
		// Clicks are ignored while the sculpture animation plays; no earlier button needed.
		if (!sculpD.animation.isPlaying) {
		
			press = true;
		}
	}

}
