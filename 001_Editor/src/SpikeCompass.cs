using UnityEngine;

public class SpikeCompass : MonoBehaviour {

	public SpikeTileScript spikerise;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void OnMouseDown(){
		
		spikerise.rise = true;
		// Each touch costs 0.1 health with no clamp here, unlike the spider hits.
		DestroyScript.playerhealth -= 0.1f;
		FirstPersonView.playerhurt= true;
		FirstPersonView.opacity = 0.75f;
		AudioInventoryObj.playerhurt= true;
		AudioInventoryObj.spike = true;
		Handheld.Vibrate();
	}
	
}
