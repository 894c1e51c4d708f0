/*
 * Destroys its own GameObject lifetime seconds after Awake, which is two seconds unless the
 * Inspector sets another value.
 */
using UnityEngine;

public class Destroy : MonoBehaviour {

	public float lifetime = 2.0f;

	void Awake()
	{
		Destroy(gameObject, lifetime);
	}
}
