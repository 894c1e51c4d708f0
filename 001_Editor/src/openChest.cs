/*
 * A click swaps colliders: the opening collider turns off, the three side colliders and the gem's
 * collider turn on, and open is set so chestAnimation plays its open clip.
 */
using UnityEngine;

public class openChest : MonoBehaviour {

	public GameObject openCollider;
	public GameObject sideCollider1;
	public GameObject sideCollider2;
	public GameObject sideCollider3;
	public GameObject gem;
	public bool open;

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}

	public void OnMouseDown()
	{
		openCollider.collider.enabled = false;
		sideCollider1.collider.enabled = true;
		sideCollider2.collider.enabled = true;
		sideCollider3.collider.enabled = true;
		gem.collider.enabled = true;
		open = true;
	}
}
