/*
 * Teleports FP to the target transform's position and rotation when Goto is called.
 */
using UnityEngine;

public class GotoLavaScript : MonoBehaviour
{
	public Transform FP,target_transform;

	public void Goto()
	{
		FP.position = target_transform.position;
		FP.rotation = target_transform.rotation;
	}
}
