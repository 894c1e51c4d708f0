using UnityEngine;

public class PeacockBox : MonoBehaviour {

	public GameObject Peacock;
	private bool Roam = true;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

	}
	void OnTriggerEnter(Collider Player)
	{
		// Only the player object named FP activates the peacock.
		if(Player.name == "FP")
		{
			Peacock.SetActive(true);
		}
	}
}
