/*
 * Spawns or removes scene objects on request: AirFly3_Objects and LoadUnderwaterPlants instantiate
 * their prefabs as children, at zero local position and rotation, of this object and EnvObjects
 * respectively, and RemoveObjects_Swim destroys one assigned object. Each does nothing while its
 * references are unassigned.
 */
using UnityEngine;

public class TerrainObjectController : MonoBehaviour
{
	public GameObject flyAnim3_AppearObject_prefab;
	public GameObject EnvObjects, underwaterPlants_prefab;
	public GameObject Remove_swim_objs;

	// Use this for initialization
	void Start()
	{	
	}
	
	// Update is called once per frame
	void Update()
	{	
	}

	public void AirFly3_Objects() {
		if (flyAnim3_AppearObject_prefab != null) {
			if(Debug.isDebugBuild)
				Debug.Log("Call AirFly3_Objects");
			GameObject go = (GameObject)Instantiate(flyAnim3_AppearObject_prefab,Vector3.zero,Quaternion.identity);
			// Position and rotation are set after parenting so they are relative to the parent
			// rather than the world origin.
			go.transform.parent = transform;
			go.transform.localPosition = Vector3.zero;
			go.transform.localRotation = Quaternion.identity;
		}
	}

	internal void LoadUnderwaterPlants() {
		if (EnvObjects != null && underwaterPlants_prefab != null) {
			if(Debug.isDebugBuild)
				Debug.Log("Call LoadUnderwaterPlants");
			GameObject go = (GameObject)Instantiate(underwaterPlants_prefab, Vector3.zero, Quaternion.identity);
			go.transform.parent = EnvObjects.transform;
			go.transform.localPosition = Vector3.zero;
			go.transform.localRotation = Quaternion.identity;
		}
	}

	internal void RemoveObjects_Swim() {
		if (Remove_swim_objs != null) {
			if(Debug.isDebugBuild)
				Debug.Log("Call RemoveObjects_Swim");
			// DestroyImmediate removes the object at once rather than at frame end; the field then
			// compares equal to null, so repeat calls do nothing.
			DestroyImmediate(Remove_swim_objs);			
		}
	}
}
