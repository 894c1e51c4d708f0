// Stand-in for SECTR Stream's SECTR_Chunk: nothing streams here, so an enabled chunk on an active object reports its content loaded.
using UnityEngine;

public class SECTR_Chunk : MonoBehaviour
{
	public bool IsLoaded()
	{
		return enabled && gameObject.activeInHierarchy;
	}
}
