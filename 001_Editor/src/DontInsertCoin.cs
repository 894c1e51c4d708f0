using UnityEngine;

/// <summary>
/// Dismiss handler for the popup shown when no coin can be inserted.
/// </summary>
public class DontInsertCoin : MonoBehaviour {

	public GameObject popUp;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// Only hides the popup; no inventory state changes on refusal.
	/// </summary>
	public void OnNo(){
		popUp.SetActive (false);
	}



}
