/*
 * OnYes hides the popup, disables the slot's collider, shows the coin, spends a coin and raises a
 * sound flag. Each frame the coin then glides toward finalCoinPos, and playAnim is set once it is
 * within 0.1 units.
 */
using UnityEngine;

public class InsertCoin : MonoBehaviour {

	public GameObject coin;
	public GameObject finalCoinPos;
	public bool insertCoin;
	public bool playAnim;

	public GameObject popUp;
	public GameObject cubeCol;

	public InventoryManager invm;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {

		if (insertCoin) {
						// A lerp factor of deltaTime covers only a fraction of the remaining gap
						// each frame, so the coin slows as it nears and the 0.1 check ends the
						// move, not exact arrival.
						coin.transform.position = Vector3.Lerp (coin.transform.position, finalCoinPos.transform.position, Time.deltaTime);
				}


		if (Vector3.Distance (coin.transform.position, finalCoinPos.transform.position) < 0.1f) {
				playAnim = true;
		}

	}

	public void OnYes(){
		insertCoin = true;
		popUp.SetActive (false);
		cubeCol.collider.enabled = false;
		coin.SetActive (true);
		invm.UseCoin ();
		AudioInventoryObj.lightpuzzlecoin = true;

	}
}
