using UnityEngine;

public class SurfaceWaterScript : MonoBehaviour {

	public bool receivingwater = false;
	public GameObject waterflowlong;
	public GameObject waterflowmedium;
	public GameObject waterflowshort;
	WaterFlowingScript script;
	// Use this for initialization
	void Start () {
	ShutWaterFlow();
	}
	
	// Update is called once per frame
	void Update () {
		ManageWaterFlow();
		TestGame();
	}
	
	/// <summary>
	/// Resets to the off state: only the long stream's renderer is left enabled, then all three
	/// streams are deactivated.
	/// </summary>
	void ShutWaterFlow(){
		// The long stream's flag is cleared only while it is active, so the next activation starts
		// from this state.
		if(waterflowlong.activeSelf){
			script = waterflowlong.GetComponent<WaterFlowingScript>();
			if(script.medium1){
			script.medium1 = false;
			}
		}
		if(waterflowshort.renderer.enabled){
		waterflowshort.renderer.enabled = false;}
		if(waterflowmedium.renderer.enabled){
		waterflowmedium.renderer.enabled = false;}
		if(!waterflowlong.renderer.enabled){
		waterflowlong.renderer.enabled = true;}
		if(waterflowlong.activeSelf){
		waterflowlong.SetActive(false);}
		if(waterflowmedium.activeSelf){
		waterflowmedium.SetActive(false);}
		if(waterflowshort.activeSelf){
		waterflowshort.SetActive(false);}
	}
	
	void ActivateWaterFlow(){
		if(!waterflowlong.activeSelf){
		waterflowlong.SetActive(true);}
		if(!waterflowmedium.activeSelf){
		waterflowmedium.SetActive(true);}
		if(!waterflowshort.activeSelf){
		waterflowshort.SetActive(true);}
	}
	
	/// <summary>
	/// Runs every frame, so receivingwater alone decides whether the streams are on.
	/// </summary>
	void ManageWaterFlow(){
		if(receivingwater == true){
			ActivateWaterFlow();
		}
		else{
			ShutWaterFlow();
		}
	}
	/// <summary>
	/// Only the instance named Water7 writes the static flag each frame, so other instances
	/// do not affect it.
	/// </summary>
	void TestGame(){
		if(receivingwater == true && name=="Water7"){ // sets a boolean to true if wateris reaching leaf7
			CameraMovement.leaf7water = true;
		}
		else if(name=="Water7"){
			CameraMovement.leaf7water = false;
		}
	
	}
	

}
