/*
 * Declares a component marked to run in edit mode; it has no members.
 */
using UnityEngine;

[System.Serializable]
[ExecuteInEditMode]
public class UnderwaterPro : MonoBehaviour {
}
