/*
 * Plays a falling cutscene and then moves on to the Tunnel level. `Start` registers this object
 * with the beach scene manager. `StartWomanFalling` enables the animated character, its camera,
 * the optional sound and this `Animator`. `Animation_Finished` then resets the tunnel checkpoint
 * and loads the loading screen.
 */
using UnityEngine;

public class WomanFallingController : MonoBehaviour {
	
	public  GameObject woman_ani;
	public  GameObject falling_sound; 
	public  GameObject this_camera;
	// Use this for initialization
	void Start () {
		// The scene manager keeps this object so it can trigger the falling sequence later.
		BeachSceneManager.GetInstance ().Woman_Falling_Obj = gameObject;
	}

	public void StartWomanFalling(){
		// The character is looked up by child name each time, so renaming that child breaks both
		// methods.
		woman_ani = transform.FindChild ("GraceMaster@Action_Adventure_Pack").gameObject;
		woman_ani.SetActive (true);
		this_camera.SetActive (true);
		if (falling_sound!=null)
				falling_sound.SetActive (true);
		GetComponent<Animator>().enabled=true;
	}

	private void StartFalling(){

		woman_ani = transform.FindChild ("GraceMaster@Action_Adventure_Pack").gameObject;
		Debug.Log("woman_falling " +woman_ani);
		// A transition time of zero switches straight to the "Falling" state.
		woman_ani.GetComponent<Animator>().CrossFade ("Falling",0.0f);
		woman_ani.audio.Play ();
	}
				
	/// <summary>
	/// Disabling the `Animator` halts the sequence. The stored count and level name tell the
	/// loading screen to start the Tunnel at checkpoint 0.
	/// </summary>
	public void Animation_Finished()
	{
		GetComponent<Animator>().enabled=false;
		PlayerPrefs.SetInt("TunnelcpCount",0);
		PlayerPrefs.SetString("currentLevel","Tunnel");
		Application.LoadLevel("LoadingScreenNew");

	}
}
