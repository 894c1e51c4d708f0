using UnityEngine;

public class CryptexGemMoveOnClick : MonoBehaviour
{

	bool clicked;
	public Vector3 clickpos;
	public Vector3 initialrotation;

	// Use this for initialization
	void OnEnable ()
	{
		// Re-enabling resets the click latch and the rotation, so the gem can move again.
		clicked = false;
		transform.localEulerAngles = initialrotation;

	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}





	void OnMouseDown ()
	{
		if (!clicked) {
			clicked = true;
			transform.localPosition = clickpos;
		} 
	
	}

}
