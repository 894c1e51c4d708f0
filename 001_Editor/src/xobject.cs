/*
 * A click moves the camera to (0, 2, 0) while bookdisplay is set; otherwise it moves it to (0,
 * 2.2, 0) and destroys this object.
 */
using UnityEngine;

public class xobject : MonoBehaviour
{
	public static bool testbool;
	
	void Start ()
	{
	
	}

	void Update ()
	{

	}

	void OnMouseUp ()
	{
		if (MegaBookControl.bookdisplay) {
			testbool = true;
			Camera.main.transform.position = new Vector3 (0, 2f, 0);
			MegaBookControl.bookdisplay = true;
		}
		if (!MegaBookControl.bookdisplay) {
			Camera.main.transform.position = new Vector3 (0, 2.2f, 0);
			Destroy (gameObject);
			MegaBookControl.bookdisplay = true;
			testbool = false;
			
		}

	}

}
