using UnityEngine;

public class CloseInventorySound : MonoBehaviour
{
	public SECTR_AudioCue closeInven;
	// Use this for initialization
	void Start ()
	{

	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}

	public void closeInv()
	{
		if (Debug.isDebugBuild)
			Debug.Log ("SECTR_AudioSystem.Play closeInven");
		// Plays at the origin. The false argument is passed through to SECTR.
		SECTR_AudioSystem.Play (closeInven, Vector3.zero, false);
	}
}
