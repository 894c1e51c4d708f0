/*
 * When an object named "FP" enters this trigger, one of three bridge objects is switched on at
 * random.
 */
using UnityEngine;

public class EnableBridge : MonoBehaviour
{
	private int RandomBridgeEnableNo;
	public GameObject bridge1;
	public GameObject bridge2;
	public GameObject bridge3;
	public GameObject bridgeHint1front,bridgeHint2front,bridgeHint3front,bridgeHint1Rear,bridgeHint2Rear,bridgeHint3Rear;

	void Start () { 
	}
	
	void Update () {
	}
	 
	void OnTriggerEnter (Collider col)
	{
		if(Debug.isDebugBuild)
		{
			Debug.Log("Trigger Enter call");
		}
		if(col.gameObject.name =="FP")
		{
			if(Debug.isDebugBuild)
			{
				Debug.Log("Collision with FP");
			}

			// Turning this collider off stops later trigger entries, so no other bridge is picked
			// while it stays off.
			collider.enabled=false;
			// The integer overload excludes the maximum, giving 0, 1 or 2, one value for each
			// bridge below.
			RandomBridgeEnableNo= Random.Range(0,3);
			if(RandomBridgeEnableNo== 0)
			{
				bridge1.gameObject.SetActive(true);
			}
			if(RandomBridgeEnableNo == 1)
			{
				bridge2.gameObject.SetActive(true);
			}
			if(RandomBridgeEnableNo==2)
			{
				bridge3.gameObject.SetActive(true);
			}
		}
	}
}
