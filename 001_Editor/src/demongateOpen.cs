/*
 * Opens the demon tunnel gate with the locket item. A click starts a coroutine that checks the
 * inventory for the locket, asks a yes/no question and waits each frame until the callback records
 * the answer. On yes it spends the locket and calls OpenDoor, which plays the left animation and
 * flags the gate open. Update then slides both gate halves once the animation ends.
 */
using UnityEngine;
using System.Collections;

public class demongateOpen : MonoBehaviour {

	public GameObject gate1;
	public GameObject gate1move;
	public GameObject gate2;
	public GameObject gate2move;
	public static bool OpenGateDemonTunnel = false;
	
	public bool opengate;
	public bool sound;

	private MessagePopupScript.Waiting waiting_mode;

	// Use this for initialization
	void Start () {
	
	}

	// Update is called once per frame
	void Update () {
		if (opengate && !animation.isPlaying) {
			gate1.transform.position = Vector3.Lerp(gate1.transform.position, gate1move.transform.position, Time.deltaTime);
			gate2.transform.position = Vector3.Lerp(gate2.transform.position, gate2move.transform.position, Time.deltaTime);
			if (!sound) {
				AudioInventoryObj.demongate = true;
				sound = true;
			}
		}
	}

	public void OnMouseDown ()
	{
		StartCoroutine (OpenDoor_co());
	}

	private IEnumerator OpenDoor_co()
	{
		string item_name = "locket";

		InventoryManager manager = DestroyScript.GetInstance ().GetInventoryManager ();
		if (manager.CheckExistItem(item_name))
		{
			// Set before the popup shows, so the loop below waits until CallBack_YesNo replaces it
			// with success or fail.
			waiting_mode = MessagePopupScript.Waiting.wait;
			GameSceneUIManager.GetInstance().ShowMessageYesNo(
				"Use amulet to open door?",
				delegate(bool isYes)
				{
					// completion delegate
					CallBack_YesNo(isYes);
				});

			// wait for button manager completion
			while (waiting_mode == MessagePopupScript.Waiting.wait)
			{
				yield return null;
			}
			if (waiting_mode == MessagePopupScript.Waiting.success)
			{
				manager.UseItem(item_name);
				OpenDoor ();
			}
		}
		else
		{
			GameSceneUIManager.GetInstance().ShowMessage("Missing funny shaped object to open door.", null);
		}
	}

	private void CallBack_YesNo(bool isYes)
	{
		if (isYes) {
			waiting_mode = MessagePopupScript.Waiting.success;
		} else {
			waiting_mode = MessagePopupScript.Waiting.fail;
		}
	}

	public void OpenDoor ()
	{
		OpenGateDemonTunnel = true;
		animation.Play("left");
		// Without an enabled collider OnMouseDown no longer fires, so the gate cannot be asked
		// about again.
		collider.enabled = false;
		opengate = true;
		AudioInventoryObj.pullcog = true;
		FirstPersonView.ideaSoundPlay = false;
		if (GetComponent<PuzzleElementController>() != null)
		{
			GetComponent<PuzzleElementController>().SolvePuzzle();
		}
	}
}
