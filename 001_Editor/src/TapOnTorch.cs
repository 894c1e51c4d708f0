using UnityEngine;

public class TapOnTorch : MonoBehaviour {

	public GameObject flamefp;

	public GameObject torch;

	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}

	/// <summary>
	/// Tapping swaps the wall torch for the first-person flame.
	/// </summary>
	public void OnMouseDown()
	{
		torch.SetActive(false);
		flamefp.SetActive(true);
	}
}
