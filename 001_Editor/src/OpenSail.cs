using UnityEngine;

public class OpenSail : MonoBehaviour 
{
	public bool canOpen;
	// Use this for initialization
	void Start() 
	{
	
	}
	
	// Update is called once per frame
	void Update() 
	{
	
	}

	/// <summary>
	/// Tapping marks this sail chest as opened and disables the collider so it can only be tapped
	/// once.
	/// </summary>
	public void OnMouseDown()
	{
		canOpen = true;
		collider.enabled = false;
	}
}
