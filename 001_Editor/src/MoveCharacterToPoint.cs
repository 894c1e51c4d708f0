/*
 * Moves the character Transform onto another Transform's position, either the fixed target or the
 * entry in targetlist at the index of the popup's selected item, and the object deactivates itself
 * when it starts.
 */
using UnityEngine;
using System.Collections.Generic;

public class MoveCharacterToPoint : MonoBehaviour
{
	public Transform character;
	public Transform target;
    public UIPopupList popuplist;
    public List<Transform> targetlist;

	// Use this for initialization
	void Start ()
	{
        // close debug 
	  this.gameObject.SetActive(false);
	}
	
	public void OnClick_MoveCharacter()
	{
	   character.transform.position = target.transform.position;
	}
	
	public void OnClick_MoveCharacterToPointIndex()
	{
        if(popuplist != null && targetlist != null)
        {
          // IndexOf gives -1 when the selected value is not in items, so the range check skips the
          // move; it also skips when targetlist has fewer entries than the popup.
          int index =  popuplist.items.IndexOf(popuplist.value);
          if(index >= 0 && index < this.targetlist.Count)
          {
              character.transform.position = targetlist[index].transform.position;
          }
        }
	}
	
	public void OnClick_GotoCheckpoint()
	{
	}
}
