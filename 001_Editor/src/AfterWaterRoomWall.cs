using UnityEngine;

public class AfterWaterRoomWall : MonoBehaviour {
	public float Newlocalz;
	public bool Gateslide;
	public AudioClip SlideWall;
	private Vector3 pos;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if(Gateslide){
			// Tests local z but moves along the object's own negative x at 0.4 units per second.
			// The clip is restarted whenever it ends mid-slide.
			if (transform.localPosition.z < Newlocalz)	{
				transform.Translate(-.4f*Time.deltaTime,0f,0f);
				if(!audio.isPlaying){
					audio.Play();
				}
			}
		}

	}
}
