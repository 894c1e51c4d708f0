using UnityEngine;

public class BlockClicks : MonoBehaviour 
{
	
	// Use this for initialization
	void Start () 
	{
		
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
	
	/// <summary>
	/// Empty handlers; a click on this collider triggers nothing here.
	/// </summary>
	void OnMouseDown()
	{
		
	}
	
	void OnMouseUp()
	{
		
	}
}
