/*
 * Tracks whether this object is inside a collider named WaterTrigger, setting isCollide on
 * entering and clearing it on leaving.
 */
using UnityEngine;

public class CharacterWaterTriggerScript : MonoBehaviour
{
    public bool isCollide;
    void OnTriggerEnter(Collider col) {
        if (col.gameObject.name.CompareTo("WaterTrigger") == 0) {  
            isCollide = true;
        }
    }
    void OnTriggerExit(Collider col) {
        if (col.gameObject.name.CompareTo("WaterTrigger") == 0) {
            isCollide = false;
        }
    }
}
