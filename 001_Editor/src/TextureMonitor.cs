/*
 * Empty component: its Start and Update methods do nothing.
 */
using UnityEngine;

public class TextureMonitor : MonoBehaviour {

	void Start () {

	}
	
	void Update () {

	}
}
