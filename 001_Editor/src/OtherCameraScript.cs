using UnityEngine;

public class OtherCameraScript : MonoBehaviour
{
	/// <summary>
	/// Set on quit so OnDisable does not try to re-enable the walk camera during shutdown.
	/// </summary>
	bool quit;
	void OnEnable ()
	{
		DestroyScript s = DestroyScript.GetInstance ();
		if (Debug.isDebugBuild) {
			// This log reads s.fp before the null check below, so it relies on the instance
			// existing in debug builds.
			Debug.Log (gameObject + " script "+ s+" script.fp "+  s.fp);
		}

		if(s != null && s.fp != null) {
			var walkcam = s.fp.transform.Find ("WalkCamParent");
			if(walkcam != null) {
				// Turns off the first-person walk camera while this camera is active; OnDisable
				// turns it back on.
				walkcam.gameObject.SetActive (false);
			}
		}


	}
	
	void OnDisable ()
	{
		//on disable should not be called on application quit
		//but it does.. so it shoudl be solved as other way
		if(quit){
			return;
		}	


		DestroyScript s = DestroyScript.GetInstance ();
		if (Debug.isDebugBuild) {
			Debug.Log (gameObject + " script "+ s+" script.fp "+  s.fp);
		}

		if(s != null && s.fp != null) {
			var walkcam = s.fp.transform.Find ("WalkCamParent");
			if(walkcam != null) {
				walkcam.gameObject.SetActive (true);
			}
		}

	}	
	void OnApplicationQuit(){
		quit = true;
	}
}
