using UnityEngine;

public class ClockRotationScript : MonoBehaviour {
	
	public AudioClip Clip;
	public GameObject cam;
	[SerializeField]		
    private GameObject animatorHolderSecretaryMain;
	
	// Update is called once per frame
	void Update () 
	{
		if (PistolRightFixerScript.RightFixerDoneCheck == 1)
		{
			audio.PlayOneShot(Clip);
			animatorHolderSecretaryMain.GetComponentInChildren<Animator>().SetBool("ClockClicked", true);
			// Reset to 0 so the sound and the bool fire once per fixer completion, not every
			// frame.
			PistolRightFixerScript.RightFixerDoneCheck = 0;
		}
		
		// Holds for every frame while the stored event value stays 8.
		if (AnimatorControllerEventHandler.clockRotationDoneEventOutput == 8)
		{
			// Swithching from the playing animation to PuzzlePicDrawerOpen here as it only works with changing animation states
			animatorHolderSecretaryMain.GetComponentInChildren<Animator>().SetBool("PuzzlePicDrawerOpen", true);
		}
	}
}
