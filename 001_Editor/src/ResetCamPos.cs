/*
 * Each time it is enabled, moves campos onto initial's position and rotation.
 */
using UnityEngine;

public class ResetCamPos : MonoBehaviour {

    public Transform initial;
    public Transform campos;
	
    void OnEnable()
    {
        campos.position = initial.position;
        campos.rotation = initial.rotation;
    }
}
