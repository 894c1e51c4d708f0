/*
 * Moves this object each frame to the pose of the first active camera in cams, so only array order
 * decides between several active cameras.
 */
using UnityEngine;

public class AudioCatcher : MonoBehaviour {
	public GameObject[] cams;
	public AudioSource src;
	public AudioSource[] srcs;
	public static bool BGSoundmute;
	
	public GameObject FPCam;
	
	int i;
	// Use this for initialization
	void Start () {
		// Unmutes background sound at scene start.
		BGSoundmute = false;

	}
	
	// Update is called once per frame
	void Update () {
		foreach(GameObject _cam in cams){
			if (_cam.activeSelf){
				transform.position = _cam.transform.position;
				transform.rotation = _cam.transform.rotation;
				
				if(_cam.name == "LavaWayPoints"){
					// This entry is moved by its child camera, so its pose is used instead.
					transform.position = _cam.transform.FindChild("LavaCamera").transform.position;
					transform.rotation = _cam.transform.FindChild("LavaCamera").transform.rotation;
				}
				
				// Stops at the first active camera; if none is active, this object stays where it
				// is.
				break;
			}
		}
		
		
	}
}
