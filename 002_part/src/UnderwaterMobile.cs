/*
 * Switches global fog, skybox, caustics and underwater sound between a saved above-water state and
 * an underwater state. The switch happens when this object's trigger meets a SmartWater-tagged
 * object whose name matches an entry in collide, and the state is mirrored into
 * SmartWaterBrain.statusunderwater. Start snapshots the scene's fog and skybox, which SetShaderUp
 * restores and SetShaderDown replaces. While status is true, LateUpdate reapplies the underwater
 * fog every frame.
 */
using UnityEngine;

[System.Serializable]
public class UnderwaterMobile : MonoBehaviour {
	/// <summary>
	/// Scene values captured in Start and written back by SetShaderUp.
	/// </summary>
	Color savefogcolor;
	float savefogdensity;
	float savefogstart;
	FogMode savefogmode;
	float savefogend;
	bool savefogstatus;
	Material saveskybox;
	
	public Material underwaterskybox;
	public Material waterskybox;
	public float fog_start = 10.0f;
	public float fog_end = 100.0f;
	public float fog_density = 0.5f;
	public GameObject underwatercaustics;
	public float underwaterjump = 0.4f; // y jump after underwater
	public Color underwatercolor;
	public AudioSource underwatersound;
	
	public GameObject[] collide;
	/// <summary>
	/// True while underwater; Start's call to SetShaderUp clears it.
	/// </summary>
	private	bool status = true;
	private Vector3 savescale;

	public void Start() {
		waterskybox = RenderSettings.skybox;
		saveskybox = RenderSettings.skybox;
		gameObject.SetActive(true);
		savefogcolor = RenderSettings.fogColor;
		savefogdensity = RenderSettings.fogDensity;
		savefogstart = RenderSettings.fogStartDistance;
		savefogend = RenderSettings.fogEndDistance;
		savefogmode = RenderSettings.fogMode;
		savefogstatus = RenderSettings.fog;
		savescale=transform.localScale;
		SmartWaterBrain.statusunderwater=false;
		// This must follow the snapshot, or default field values would be written into
		// RenderSettings. It also raises the object by underwaterjump.
		SetShaderUp();
	}
	public void SetShaderUp () {
		SmartWaterBrain.statusunderwater=false;
		RenderSettings.fogDensity=savefogdensity;
		RenderSettings.fogColor=savefogcolor;
		RenderSettings.fogStartDistance=savefogstart;
		RenderSettings.fogEndDistance=savefogend;
		RenderSettings.fogMode=savefogmode;
		RenderSettings.skybox=saveskybox;
		RenderSettings.fog=savefogstatus;
		if(underwatercaustics!=null)underwatercaustics.SetActive(false);
		if(underwatersound!=null)underwatersound.enabled=false;
		Vector3 position=transform.position;
		// Example: y 2.0 with underwaterjump 0.4 becomes 2.4, and SetShaderDown brings it back to
		// 2.0.
		position.y=transform.position.y+underwaterjump;
		transform.position=position;
		Debug.Log("up");
		status = false;
	}
	
	/// <summary>
	/// Fog end comes later from LateUpdate and OnTriggerStay, and fog colour only from
	/// OnTriggerStay.
	/// </summary>
	public void SetShaderDown () {
		SmartWaterBrain.statusunderwater=true;
		RenderSettings.fogDensity=fog_density;
		RenderSettings.fogStartDistance=fog_start;
		RenderSettings.fog = true;
		RenderSettings.fogMode = FogMode.Linear; 
		RenderSettings.skybox=underwaterskybox;
		Vector3 position=transform.position;
		position.y=transform.position.y-underwaterjump;
		transform.position=position;
		Debug.Log("down");
		if(underwatercaustics!=null)underwatercaustics.SetActive(true);
		if(underwatersound!=null)underwatersound.enabled=true;
		status = true;
	}
	public void LateUpdate() { 
        if (status) {
			RenderSettings.fogDensity=fog_density;
			RenderSettings.fogStartDistance=fog_start;
			RenderSettings.fogEndDistance=fog_end;
			RenderSettings.fog = true;
			RenderSettings.fogMode = FogMode.Linear; 
       }
    }

	public void OnTriggerEnter (Collider other) { 
		foreach (GameObject ua in collide) {
			// Both the name and the tag must match, and each duplicate name in collide repeats the
			// call.
			if (other.name == ua.gameObject.name && other.gameObject.tag == "SmartWater") {
				SetShaderDown();
				SmartWaterBrain.statusunderwater=true;
			}
		}

	}
	
	public void OnTriggerExit (Collider other) {
		Debug.Log("exit: name="+other.name+"  tag="+other.tag);
		foreach (GameObject ua in collide) {
			if (other.name == ua.gameObject.name && other.gameObject.tag == "SmartWater") {
				SetShaderUp();
				SmartWaterBrain.statusunderwater=false;
			}
		}
	}
	
	public void OnTriggerStay (Collider other) {
		foreach (GameObject ua in collide) {
			if (other.name == ua.gameObject.name && other.gameObject.tag == "SmartWater") {
				SmartWaterBrain.statusunderwater=true;
				RenderSettings.fogDensity=fog_density;
				RenderSettings.fogStartDistance=fog_start;
				RenderSettings.fogEndDistance=fog_end;
				RenderSettings.fog = true;
				RenderSettings.fogColor=underwatercolor;
				if(underwatercaustics!=null)underwatercaustics.SetActive(true);
				RenderSettings.fogMode = FogMode.Linear; 
				
			}
		}
	}
	
	/// <summary>
	/// Restores the saved above-water settings when the component stops.
	/// </summary>
	public void OnDisable () { 
		SetShaderUp();
		SmartWaterBrain.statusunderwater=false;
	}

	public void SetUnderwater () {
		Debug.Log("SetUnderwater");
		SetShaderDown();
		SmartWaterBrain.statusunderwater=true;
	}
	
}
