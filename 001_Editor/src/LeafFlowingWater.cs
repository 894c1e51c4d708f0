/*
 * Switches one water fall between long, skip and short variants as trigger contacts change, and
 * hides the whole set when the parent's renderer is off. This object's own renderer is the long
 * flow. Each Enable method leaves exactly one of the three renderers on. Trigger handling depends
 * on the object's name: each long segment shortens while its matching water collider is inside.
 * Water_Flow_short5 ends the game once GroundVesselWater has stayed in it for over two seconds.
 */
using UnityEngine;
//****************Class Controls the falls with and without leaf when its in contact with another fall****
//With or without leaf*********

public class LeafFlowingWater : MonoBehaviour
{

	public GameObject parent, skipflow,shortflow;
	/// <summary>
	/// medium1 records that the matching water collider is inside the trigger, so other colliders
	/// entering do not switch the flow back to long.
	/// </summary>
	bool medium1, medium2;
	float vesseltime;

	/// <summary>
	/// Filled in Start, this array also holds this object's own renderer, because
	/// GetComponentsInChildren includes the object itself.
	/// </summary>
	Renderer[] children;

	int i;
	void Start()
	{
		children = transform.GetComponentsInChildren<Renderer>();
	}
	
	/// <summary>
	/// Runs every time the object is activated, so it comes back showing the long flow after
	/// Disable has deactivated it.
	/// </summary>
	void OnEnable()
	{
		EnableLongFlow();
	}
	
		
	void Update()
	{
		Disable();
		// The children are synced after Disable. They follow this object's renderer each frame,
		// including after an Enable method has switched it off.
		EnableDisableChildren();
	}

	void EnableDisableChildren()
	{
		if(renderer.enabled)
		{
			for(i=0;i<children.Length;i++)
				children[i].renderer.enabled = true;
		}
		else
		{
			for(i=0;i<children.Length;i++)
				children[i].renderer.enabled = false;
		}
	}
	
    //============significance of Disable() is to make the static fall invisible when 
    //closerock is clicked so that no static fall renderer is enabled
	public void Disable()
	{
		// When the parent renderer is off, all three variants are deactivated, not only hidden.
		// Reactivating this object runs OnEnable, which restores the long flow.
		if(!parent.renderer.enabled)
		{
			if(gameObject.activeSelf)
				gameObject.SetActive(false);
			if(skipflow.activeSelf)
				skipflow.SetActive(false);
			if(shortflow.activeSelf)
				shortflow.SetActive(false);
		}
	}
	
	public void DisableAll()
	{
		if(renderer.enabled)
			renderer.enabled = false;
		if(skipflow.renderer.enabled)
			skipflow.renderer.enabled=false;
		if(shortflow.renderer.enabled)
			shortflow.renderer.enabled=false;
	}
	
	void EnableLongFlow()
	{
		if(!renderer.enabled)
			renderer.enabled = true;
		if(skipflow.renderer.enabled)
			skipflow.renderer.enabled=false;
		if(shortflow.renderer.enabled)
			shortflow.renderer.enabled=false;
	}
	
	void EnableSkipFlow()
	{
		if(renderer.enabled)
			renderer.enabled = false;
		if(!skipflow.renderer.enabled)
			skipflow.renderer.enabled=true;
		if(shortflow.renderer.enabled)
			shortflow.renderer.enabled=false;
	}
	
	void EnableShortFlow()
	{
		if(renderer.enabled)
			renderer.enabled = false;
		if(skipflow.renderer.enabled)
			skipflow.renderer.enabled=false;
		if(!shortflow.renderer.enabled)
			shortflow.renderer.enabled=true;

	}

	void OnTriggerStay(Collider collider){
		// The game ends only if GroundVesselWater is still inside more than 2 seconds after it
		// entered. vesseltime is set in OnTriggerEnter.
		if(name.Equals("Water_Flow_short5") && collider.name.Equals("GroundVesselWater") && Time.time-vesseltime>2f){
			CameraMovement.gamefinished = true;
		}
	}
	
	void OnTriggerEnter(Collider collider)
	{
		
		// Each named segment has one matching collider: WaterFlow_top_long pairs with Water1,
		// WaterFlow_long1 with Water2, and so on up to WaterFlow_long4 with Water5. A match shows
		// the short flow. Any other collider restores the long flow, unless a match is still
		// inside.
		if(name.Equals("WaterFlow_top_long"))
		{
			if(collider.name.Equals("Water1"))
			{
				EnableShortFlow();
				medium1 = true;
			}
			else if(!medium1)
				EnableLongFlow();
		}
		else if(name.Equals("WaterFlow_long1"))
		{
			if(collider.name.Equals("Water2"))
			{
				EnableShortFlow();
				medium1 = true;
			}
			else if(!medium1)
				EnableLongFlow();
		}

		else if(name.Equals("WaterFlow_long2"))
		{
			if(collider.name.Equals("Water3"))
			{
				EnableShortFlow();
				medium1 = true;
			}
			else if(!medium1)
				EnableLongFlow();
		}
		
		else if(name.Equals("WaterFlow_long3"))
		{
			if(collider.name.Equals("Water4"))
			{
				EnableShortFlow();
				medium1 = true;
			}
			else if(!medium1)
				EnableLongFlow();
		}
		else if(name.Equals("WaterFlow_long4"))
		{
			if(collider.name.Equals("Water5"))
			{
				EnableShortFlow();
				medium1 = true;
			}
			else if(!medium1)
				EnableLongFlow();
		}
		else if(name.Equals("Water_Flow_short5") && collider.name.Equals("GroundVesselWater")){
			vesseltime = Time.time;
		}
	}
	
	void OnTriggerExit(Collider collider)
	{

		if(name.Equals("WaterFlow_top_long"))
		{
			if(collider.name.Equals("Water1"))
			{
				// When the matching collider leaves, medium1 is cleared and the long flow is shown
				// again.
				medium1 = false;
				EnableLongFlow();
			}
					
		}
		else if(name.Equals("WaterFlow_long1"))
		{
			if(collider.name.Equals("Water2"))
			{
				medium1 = false;
				EnableLongFlow();
			}
					
		}
		else if(name.Equals("WaterFlow_long2"))
		{
			if(collider.name.Equals("Water3"))
			{
				medium1 = false;
				EnableLongFlow();
			}
					
		}
		else if(name.Equals("WaterFlow_long3"))
		{
			if(collider.name.Equals("Water4"))
			{
				medium1 = false;
				EnableLongFlow();
			}
					
		}
		else if(name.Equals("WaterFlow_long4"))
		{
			if(collider.name.Equals("Water5"))
			{
				EnableLongFlow();
			}
					
		}

		else if(name.Equals("Water_Flow_short5") && collider.name.Equals("GroundVesselWater")){

		}
	}
}
