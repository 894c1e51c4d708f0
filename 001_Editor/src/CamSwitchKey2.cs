using UnityEngine;

public class CamSwitchKey2 : MonoBehaviour {

	public MainAnim switchKey2;
	public bool takeKey2 = false;
	public GameObject key2;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void OnMouseDown()
	{
		// The key can be taken only after animation E has started and finished playing.
		if (switchKey2.playAnimE && !switchKey2.animation.isPlaying) {
			takeKey2 = true;
			key2.SetActive(false);
		}
	}
}
