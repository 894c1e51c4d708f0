using UnityEngine;

public class AfterShieldRoomWall : MonoBehaviour {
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
			pos = transform.localPosition;
			// Newlocalz is applied to local x. Each frame closes a 0.25·deltaTime fraction of the
			// gap, so the wall approaches without landing exactly.
			pos.x = Mathf.Lerp(pos.x, Newlocalz, Time.deltaTime*.25f);
			transform.localPosition = pos;
		}

	}
}
