/*
 * Hides the tutorial popup elements when the purchase buttons are used. BuyTime also sets the
 * shared static flag and resets DestroyScript's static player health to 1.
 */
using UnityEngine;

public class BuyTutorial : MonoBehaviour {

	public GameObject BuyTimePopUp;
	public GameObject Pointer;
	public GameObject TutorialCollider;

	public GameObject label1;
	public static bool PlayBuyTutorial = false;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void BuyTime()
	{
		PlayBuyTutorial = true;
		DestroyScript.playerhealth = 1f;
		BuyTimePopUp.SetActive (false);
		TutorialCollider.SetActive (false);
		label1.SetActive (false);
	}

	/// <summary>
	/// Hides only the label and pointer. The popup and the tutorial collider keep their current
	/// state.
	/// </summary>
	public void BuyPointer()
	{
		label1.SetActive (false);
		Pointer.SetActive (false);
	}
}
