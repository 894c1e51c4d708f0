/*
 * After OnYes, the key glides into its hole and then turns about world X until its local Z angle
 * reaches -90. keyAnim is raised once the key is active and more than 5 s have passed since
 * rotatestarttime.
 */
using UnityEngine;

public class InsertKey : MonoBehaviour {

	public GameObject key;
	public GameObject finalKeyPos;
	public Vector3 rotateKeyPos;
	public Vector3 currentKeyPos;
	public bool insertKey;
	public bool rotateKey;
	public bool keyAnim;

	public GameObject popUp;
	public GameObject cubeCol;

	public InventoryManager invm;

	public float rotatestarttime;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		currentKeyPos.z = key.transform.localEulerAngles.z;

		// Euler angles come back in 0..360. Mapping values above 180 to negatives makes the
		// comparison with -90 work; for example, 300 becomes -60.
		if (currentKeyPos.z > 180){ 
			currentKeyPos.z = currentKeyPos.z - 360;
		}

		// 270 always maps to -90, so the key keeps turning while its current Z is above -90.
		rotateKeyPos.z = 270f;

		if (rotateKeyPos.z > 180) {
			rotateKeyPos.z = rotateKeyPos.z - 360;
		}

		if (insertKey) {
			key.transform.position = Vector3.Lerp (key.transform.position, finalKeyPos.transform.position, Time.deltaTime);
		}

		if (Vector3.Distance (key.transform.position, finalKeyPos.transform.position) < 0.1f) {
			rotateKey = true;
		}

		if (rotateKey && currentKeyPos.z > rotateKeyPos.z) {
			key.transform.Rotate(Vector3.right, Time.deltaTime * 50,Space.World);
		}

		// BigPuzzleKeySound sets rotatestarttime to enable time plus 2.5, so keyAnim follows about
		// 7.5 s after that enable.
		if (key.activeSelf && ((Time.time - rotatestarttime)>5)) {
						keyAnim = true;
				}
	}

	public void OnYes(){
		insertKey = true;
		popUp.SetActive (false);
		cubeCol.collider.enabled = false;
		key.SetActive (true);
		invm.UseKey ();
		}
}
