using UnityEngine;

public class CubeAnimD : MonoBehaviour {

	public GameObject cube1;
	public GameObject cube2;
	public GameObject cube3;
	public GameObject cube4;
	public GameObject cube5;
	public LightCDCollider showCube;

	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
	
		// Renderers are re-enabled every frame while activate is true. Nothing here hides them
		// again.
		if (showCube.activate) {
			cube1.renderer.enabled = true;
			cube2.renderer.enabled = true;
			cube3.renderer.enabled = true;
			cube4.renderer.enabled = true;
			cube5.renderer.enabled = true;
		}
	}
}
