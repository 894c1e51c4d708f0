/*
 * Animates the inserted coin: each enable resets it to pos, then it eases toward travelpos, and
 * after 2 seconds it sets the table's tableopen1, plays "Open1" and deactivates itself.
 */
using UnityEngine;

public class TableCoinBehaviour : MonoBehaviour {

	public Vector3 pos;
	public Vector3 travelpos;
	float enabletime;
	public GameObject parent;
	
	void OnEnable(){
		transform.localPosition = pos;
		enabletime = Time.time;
	}
	// Update is called once per frame
	void Update () {
		
		transform.localPosition = Vector3.Lerp(transform.localPosition, travelpos, Time.deltaTime);
		
		if(Time.time - enabletime > 2 && !parent.GetComponent<TableBehaviour>().tableopen1 && !parent.animation.isPlaying){
			parent.GetComponent<TableBehaviour>().tableopen1 = true;
			parent.animation.Play("Open1");
			AudioInventoryObj.cointable2 = true;
			gameObject.SetActive(false);
		}
	}
}
