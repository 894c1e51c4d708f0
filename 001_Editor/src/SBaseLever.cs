/*
 * Lever that, when clicked within 5 units of the player, plays its pull animation and checks the
 * seven water columns. The right combination solves the puzzle once, shows both rewards and starts
 * an 8-second cutscene looking at lookobject; any other combination costs health, plays the hurt,
 * spike and lever sounds and raises every spike tile. hit locks out clicks until the pull
 * animation ends, after which Update eases the lever back to initial's rotation.
 */
using UnityEngine;

public class SBaseLever : MonoBehaviour {

	public StatueBaseWaterScript s1, s2, s3, s4, s5, s6, s7;
	public bool hit;
	public Transform initial;
	public SpikeTileScript[] spikes;
	public GameObject[] cubes;
	public GameObject[] cubepos;
	public Transform player;
	private int i;
	private bool rewards;
	public GameObject reward1, reward2, lookobject;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// hit is cleared only once the animation stops, so the lever neither returns nor accepts
		// another pull mid-animation.
		if (hit == true && !animation.isPlaying) {
			hit = false;
		} else if (hit == false){
			transform.rotation = Quaternion.Lerp(transform.rotation, initial.rotation, 2f * Time.deltaTime);
		}
	}

	void OnMouseDown () {
		if (hit == false) {
			if (Vector3.Distance (player.position, transform.position) <= 5) {
				hit = true;
				
				animation.Play ("C4D Animation Take");
				if (CalculateDistance ()) {
					
					// rewards makes the success path run once; later correct pulls only play the
					// animation.
					if (rewards == false) {
						
						if(GetComponent<PuzzleElementController>() != null)
							GetComponent<PuzzleElementController>().SolvePuzzle();
						
						rewards = true;
						if (reward1.activeSelf == false) {
							reward1.SetActive (true);
						}
						if (reward2.activeSelf == false) {
							reward2.SetActive (true);
						}
						Cutscenes.cutscene = true;
						Cutscenes.settime = true;
						Cutscenes.cutscenetime = 8f;
						Cutscenes.lookobject = lookobject.gameObject;

					}
				} else {
					DestroyScript.playerhealth -= 0.1f;
					// Clamping keeps health in 0 to 1; for example 0.05 minus 0.1 gives 0.
					DestroyScript.playerhealth = Mathf.Clamp(DestroyScript.playerhealth, 0f, 1f);
					FirstPersonExterior.playerhurt = true;
					FirstPersonExterior.opacity = 0.75f;
					AudioInventoryObj.playerhurt = true;
					AudioInventoryObj.spike = true;
					AudioInventoryObj.leverPull = true;
					foreach (SpikeTileScript script in spikes) {
						// Setting risetime to now makes each tile push its spikes up for the next
						// 2 seconds.
						script.risetime = Time.time;
					}
				}
			}
		}
	}

	/// <summary>
	/// Returns true only when every column's level string equals the value tested for it below.
	/// </summary>
	private bool CalculateDistance () {
		if (s1.level == "3" &&
		    s2.level == "1" &&
		    s3.level == "4" &&
		    s4.level == "1" && 
		    s5.level == "5" &&
		    s6.level == "9" &&
		    s7.level == "2") 
			return true;
		
		return false;
	}
}
