using UnityEngine;

public class StoneFaceScripot : MonoBehaviour {

	public GameObject water;
	Color col;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
		if (water.activeSelf) {

			col = water.renderer.material.color;
			// Alpha eases toward opaque. At 60 fps each frame closes about 0.8% of the remaining
			// gap.
			col.a = Mathf.Lerp(col.a,1, Time.deltaTime * 0.5f);
			water.renderer.material.color = col;

		}

	}
	
	void OnMouseDown () {
	
		if (!water.activeSelf) {
		    water.SetActive (true);
		}
		
	}
	
}
