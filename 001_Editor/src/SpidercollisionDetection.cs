using UnityEngine;

public class SpidercollisionDetection : MonoBehaviour {


	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnTriggerEnter(Collider hit){

		// Only this spider, and only while it is not already moving; setting clicked makes the
		// hurt apply once per run.
		if(hit.collider.name == "510 _ killer Spider-Animated" && !hit.GetComponent<SpiderSystemScript>().clicked){
			hit.GetComponent<SpiderSystemScript>().clicked = true;
			
			TrolleyCameraScript.playerhurt = true;
			TrolleyCameraScript.opacity = 0.75f;
			DestroyScript.playerhealth -= 0.1f;
		}
	}
}
