/*
 * Raises the static mpcoin flag on AudioInventoryObj one second after every enable.
 */
using UnityEngine;

public class BigPuzzleCoinSound: MonoBehaviour
{
	void Start()
		{
		}
	
	void OnEnable()
		{
			Invoke("PlaySound", 1f);
		}
		
	void PlaySound()
		{
			AudioInventoryObj.mpcoin=true;
		}
}
