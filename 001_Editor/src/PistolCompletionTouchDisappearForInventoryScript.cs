/*
 * Once the round wood is done and the orbit camera is in free rotation, hides every pistol part
 * and then shows the barrel gun, both in the same frame.
 */
using UnityEngine;

public class PistolCompletionTouchDisappearForInventoryScript : MonoBehaviour {
	private static int internalCheckInventory=0;
	public GameObject cam;

	public GameObject[] pistolParts;
	public GameObject DummyCube;
	public GameObject barrelGun;
	private bool dummyCubeEnabledCheck=false;

	void Update () {

		if (PistolLowerRoundWoodScript.RoundWoodDoneCheck == 1 && OrbitAroundTheHandleSecretaryCamera.internalcheck==3 && internalCheckInventory==0) {
			foreach(GameObject child in pistolParts){
				child.SetActive(false);							
			}
			// This static latch keeps the parts from being hidden again on later frames.
			internalCheckInventory=1;
			dummyCubeEnabledCheck=true;
		}

		// The conditions still hold right after the first block runs, so the barrel appears in the
		// same Update. Clearing dummyCubeEnabledCheck keeps it from being activated again.
		if (internalCheckInventory==1 && OrbitAroundTheHandleSecretaryCamera.internalcheck==3 && dummyCubeEnabledCheck == true) {
			barrelGun.SetActive(true);
			dummyCubeEnabledCheck=false;
		}

	}
}
