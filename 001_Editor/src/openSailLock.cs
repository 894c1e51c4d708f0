/*
 * Runs the lock-picking sequence on a chest aboard the ship. A click with no inventory, popup,
 * cutscene or sword view open sets testawl. The next Update asks InventoryManager whether an awl
 * is held and shows either the pick-lock prompt or the no-lock prompt. OnYes consumes the awl and
 * sets open. Update then slides the pick to toTap, then slides the lid to its open marker, and
 * finally enables unlockSail's collider. The chest's own collider is on only while shipFP is
 * active and the chest is not yet open.
 */
using UnityEngine;

public class openSailLock : MonoBehaviour 
{
	public GameObject pickLockpopup;

	public GameObject pickLock;

	public int chance;

	public bool open;

	public bool chestOpened;

	public GameObject toTap;

	public float rotateAngle;

	public GameObject lid;

	public GameObject lidopenPos;

	public bool lidOpen;

	public GameObject unlockSail;

	public GameObject shipFP;

	public GameObject inventory;

	public GameObject inventorypopup;

	public bool testawl = false;

	public InventoryManager invm;

	public GameObject nolockpopup;
	// Use this for initialization

	void Start ()
	{

	}
	
	// Update is called once per frame
	void Update ()
	{
		if(open && !chestOpened)
		{
			// At 0.25 units per second, a pick 0.5 units from toTap takes about 2 seconds to
			// arrive.
			pickLock.transform.position = Vector3.MoveTowards(pickLock.transform.position, toTap.transform.position, Time.deltaTime * 0.25f);

			if(pickLock.transform.position == toTap.transform.position)
			{
				chestOpened = true;
			}
		}
		
		// The lid starts moving only after the pick has arrived, so the two motions run one after
		// the other.
		if(chestOpened && !lidOpen)
		{
			lid.transform.position = Vector3.MoveTowards(lid.transform.position, lidopenPos.transform.position, Time.deltaTime * 0.25f);

			if(lid.transform.position == lidopenPos.transform.position)
			{
				lidOpen = true;
				unlockSail.collider.enabled = true;
			}
		}

		// This recomputes the collider state every frame from shipFP and open, so clicks are
		// possible only in the ship view and before unlocking.
		if(shipFP.activeSelf && !open)
		{
			collider.enabled = true;
		}

		else if(!shipFP.activeSelf || open)
		{
			collider.enabled = false;
		}

		if(testawl == true)
		{
			// TestAwlPresence is expected to update the static awlpresent flag, which is read on
			// the next line.
			invm.TestAwlPresence();
			if(InventoryManager.awlpresent == true)
			{
				pickLockpopup.SetActive(true);
			}
			else
			{
				nolockpopup.SetActive(true);
				collider.enabled = true;
			}
			// Clearing the flag makes each click produce one check and one popup.
			testawl = false;
		}

	}

    public void OnMouseDown()
    {
        if (inventory.activeSelf == false && inventorypopup.activeSelf == false && Cutscenes.cutscene == false && FixSword.fpswordActive == false)
        {
            testawl = true;
        }
    }

	/// <summary>
	/// This button handler hides the prompt, starts the pick motion and removes the awl through
	/// InventoryManager.
	/// </summary>
	public void OnYes()
	{
		pickLockpopup.SetActive(false);
		open = true;
		pickLock.SetActive(true);
		collider.enabled = false;
		
		invm.UseAwlUnlock();
	}
	
	/// <summary>
	/// Declining restores the collider so the chest can be clicked again.
	/// </summary>
	public void OnNo()
	{
		pickLockpopup.SetActive(false);
		pickLock.SetActive(false);
		collider.enabled = true;
	}

}
