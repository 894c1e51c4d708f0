/*
 * After unlock is set along with starttime, shows the key and spins it about X at 50°/s for 5 s
 * (about 250°). It then tells the door's DemonGateOpenExt to open, stamping hittime with the
 * current time.
 */
using UnityEngine;

public class DemonGateKeyHole : MonoBehaviour {

	public bool unlock = false;
	public float starttime = 0.0f;
	public GameObject key;
	public GameObject door;
	private DemonGateOpenExt Gate;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if(unlock) 
		{
			if(!key.activeSelf) 
			{
				key.SetActive(true);
			}
			
			if (Time.time - starttime < 5.0f) 
			{
				key.transform.Rotate(-50.0f * Time.deltaTime, 0.0f, 0.0f);
			}
			else if(!door.GetComponent<DemonGateOpenExt>().open)
			{
				door.GetComponent<DemonGateOpenExt>().open = true;
				door.GetComponent<DemonGateOpenExt>().hittime = Time.time;
			}
		}
	}
}
