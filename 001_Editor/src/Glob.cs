/*
 * Shows the close button while bOpened is true; pressing it plays Closing, and once that ends the
 * current scene reloads.
 */
using UnityEngine;

public class Glob : MonoBehaviour
{
	static public bool bOpened = false;
	static public bool bClosed = false;
	static public bool bButtonClosePressed = false;

	public GameObject btnCloseButton;
	public GameObject cylinder; 

	// Use this for initialization
	void Start () {
		// With Once the state is disabled when it finishes, which Update waits on.
		cylinder.transform.animation["Closing"].wrapMode = WrapMode.Once;
		// Static fields outlive a scene reload, so they are cleared here.
		bClosed = bOpened = bButtonClosePressed = false;


	}
	
	// Update is called once per frame
	void Update ()
	{
		btnCloseButton.SetActive(bOpened);
		if( bButtonClosePressed && !cylinder.transform.animation["Closing"].enabled)
		{
			print("Current bOpened = " + bOpened);
			bClosed = true;
			Application.LoadLevel(Application.loadedLevel);
		}
	}

	public void OnBtnClose()
	{
		bButtonClosePressed = true;
		bOpened = false;
    	cylinder.transform.animation.Play("Closing");
	}
}
