using UnityEngine;

public class LampController : MonoBehaviour {
	
	public Light LampLightObject;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		// Restarts the clip whenever it stops, so it loops whatever its wrap mode.
		if( !gameObject.animation.isPlaying ){
			gameObject.animation.Rewind();
			gameObject.animation.Play();
		}
	}

	public void SetTrigger()
	{
		LampLightObject.enabled = !LampLightObject.enabled;
	}
}
