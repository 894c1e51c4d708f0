/*
 * Hides the saving indicator by deactivating its own game object.
 */
using UnityEngine;

public class SavingUIScript : MonoBehaviour
{
    public void HideSavingUI() {
        if(Debug.isDebugBuild) {
            Debug.Log("HideSavingUI ");
        }
        gameObject.SetActive(false);
    }	
}
