/*
 * Each time the key is enabled it stamps the time and raises its sound flag. For four seconds it
 * spins, about z if tagged keyz, otherwise about x. Then it sets unlock.
 */
using UnityEngine;

/// <summary>
/// Key pop up to find chest
/// </summary>
public class KeyBehaviour : MonoBehaviour {
	public float alivetime;
	public bool unlock;
    
    void Start () {

    }

    void OnEnable()
    {
		alivetime = Time.time;
		unlock = false;
		AudioInventoryObj.chest3dkey = true;
    }

	void Update () {
		if(Time.time - alivetime < 4) {
			if(this.tag == "keyz") {
				transform.Rotate(0, 0, -75 * Time.deltaTime);
			}
			else {
				transform.Rotate(-75 * Time.deltaTime, 0, 0);
			}
		}
		else {
			unlock = true;
		}
	}
}
