/*
 * Rebuilds the inventory grid from the profile's UserInvenList. It first destroys the existing
 * slots, then creates one prefab per item whose ItemCount is zero or more. Each new slot is
 * parented under the grid at local origin and unit scale, and GameInvenItemController receives its
 * item.
 */
using UnityEngine;

public class InvenPanelController : MonoBehaviour {

    public UIGrid InvenSlotGrid;
    public GameObject InvenItemPrefab;
	
    void Start()
    {
    }

    void OnDestroy()
    {
    }

    void Update()
    {
    	
    }

    
    public void ConstructItemList()
    {
		// An inactive panel returns without rebuilding, so this must be called again after the
		// panel is shown.
		if(!gameObject.activeSelf)
			return;

		foreach(Transform csitem in InvenSlotGrid.transform)
		{
			DestroyObject(csitem.gameObject);	
		}

		if(Singleton<ProfileManager>.Instance.userProfile != null)
        {
			if(Debug.isDebugBuild)
			{
				Debug.Log("Inven List Count "+Singleton<ProfileManager>.Instance.userProfile.UserInvenList.Count);
			}

			foreach(GameInvenItem  item in Singleton<ProfileManager>.Instance.userProfile.UserInvenList)
            {
				if(item.ItemCount >= 0)
				{
		        	GameObject newInvenItem = Instantiate(InvenItemPrefab)as GameObject;

					newInvenItem.transform.parent = InvenSlotGrid.transform;

					newInvenItem.transform.localPosition = Vector3.zero;
				
					newInvenItem.transform.localScale = Vector3.one;
			
					newInvenItem.GetComponent<GameInvenItemController>().SetInvenData(item);
				}
			}
       	}
    }
}
