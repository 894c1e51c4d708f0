using UnityEngine;

//script to finish loading the interior once the player reaches this point
public class LoadExterior : MonoBehaviour {
	public GameObject fp;
	public LoadInterior li;

	void Start () {
	
	}
	
	void Update () {
		// Fires every frame while the player is within 0.1 units, so LoadInteriorEnd can run
		// repeatedly.
		if(Vector3.Distance(fp.transform.position, transform.position) < 0.1f){
			li.LoadInteriorEnd();
		}
	}
}
