/*
 * While a collider tagged FlowingWater is inside its trigger, this object shows its surface and
 * activates its short, skip and long flow objects. When the collider leaves, and also at start, it
 * hides them again. On exit and at start it also hides the surface waters and calls
 * LeafFlowingWater.Disable on the flowing waters, from position index to the end of each array.
 */
using UnityEngine;

//****************Class Controls the falls without leaf**************
//********It deals with turning on and off of and as well as the falls structure
//gameobjects and the trigger gameobjects.
public class LeafStaticWater : MonoBehaviour {
	
	public GameObject shortflow,skipflow,longflow;
	public GameObject[] surfacewaters,flowingwaters;

	LeafFlowingWater script;

	public int index;
	int i,j; 
	void Start()
	{
		renderer.enabled = false;
		DisableWaterFlow();
	}
	
	void Update()
	{
	}
	
	void OnTriggerEnter(Collider collider)
	{
		if(collider.tag == "FlowingWater")
		{
			if(!renderer.enabled)
				renderer.enabled = true;
			EnableWaterFlow();		
		}
	}
	
	void OnTriggerExit(Collider collider)
	{
		if(collider.tag == "FlowingWater")
		{
			if(renderer.enabled)
				renderer.enabled = false;
			DisableWaterFlow();			
		}
	}
	
	void EnableWaterFlow()
	{
		if(!shortflow.activeSelf)
			shortflow.SetActive(true);
		if(!skipflow.activeSelf)
			skipflow.SetActive(true);
		if(!longflow.activeSelf)
			longflow.SetActive(true);
	}
	
	void DisableWaterFlow()
	{
		if(shortflow.activeSelf)
			shortflow.SetActive(false);
		if(skipflow.activeSelf)
			skipflow.SetActive(false);
		if(longflow.activeSelf)
			longflow.SetActive(false);
		
		// Starting at index skips earlier entries. If index is at or beyond an array's Length,
		// that loop does nothing.
		for(i=index;i<surfacewaters.Length;i++)
		{
			if(surfacewaters[i].renderer.enabled)
				surfacewaters[i].renderer.enabled = false;
		}
		
		for(i=index;i<flowingwaters.Length;i++)
		{
			// Every flowing water from index on needs a LeafFlowingWater component, or script is
			// null here. Disable acts only when that object's parent renderer is off.
			script = flowingwaters[i].GetComponent<LeafFlowingWater>();
			script.Disable();
		}
	}
}
