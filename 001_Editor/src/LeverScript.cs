using UnityEngine;

/// <summary>
/// Lever pull: plays the down animation and triggers the tunnel ambience
/// </summary>
public class LeverScript : MonoBehaviour {
    public GameObject brother;//other part of the lever
    public GameObject smoke;//smoke to start with
    public GameObject parent;
	public ParticleSystem emitter1, emitter2,emitter3;
	Vector3 initial;

    void Start() {
		initial = transform.eulerAngles;
    }
	
	void Update() {
		// Smoke particles run only while the smoke object is active; pulling the lever hides it,
		// which stops emission.
		if(smoke.activeSelf) {
			emitter1.emissionRate = 3.0f;
			emitter2.emissionRate = 3.0f;
			emitter3.emissionRate = 3.0f;
		}
		else {
			emitter1.emissionRate = 0.0f;
			emitter2.emissionRate = 0.0f;
			emitter3.emissionRate = 0.0f;
		}
	}

    //This function is called when mouse is pressed
    void OnMouseDown() {
		// levertapped is static, so the lever can be pulled only once until something resets it.
		if(!FirstPersonView.levertapped) {
			if(GetComponent<PuzzleElementController>() != null){
				GetComponent<PuzzleElementController>().SolvePuzzle();
			}
			if(smoke.activeSelf) {
				smoke.SetActive(false);
			}
	        parent.animation.Play("down");
	        brother.animation.Play("down");
	        FirstPersonView.levertapped = true;
			AmbienceManager.GetInstance().ChangeTunnelLeverTriggerAmbience(true);
			AudioInventoryObj.pullcog = true;
		}
    }
	
	/// <summary>
	/// Restores the rotation recorded in Start.
	/// </summary>
	public void SetInitial() {
		transform.rotation = Quaternion.Euler(initial);
	}
}
