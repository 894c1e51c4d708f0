/*
 * Opens the cryptex once all seven Sequence2 rings report csequence together. It reports the
 * solve, plays Open, shows the gem after eight seconds and sets the static playAnim. cryptexLight
 * is kept on exactly while cam is active.
 */
using UnityEngine;

public class OpenSymbol : MonoBehaviour
{
	
	public Sequence2 r1;
	public Sequence2 r2;
	public Sequence2 r3;
	public Sequence2 r4;
	public Sequence2 r5;
	public Sequence2 r6;
	public Sequence2 r7;
	public static bool playAnim = false;
	public GameObject lid;
	public Transform lidt;

	public GameObject cam;
	public Transform campos;

	public GameObject gem;
	public GameObject cryptexLight;

	public bool isSolved;

	// Use this for initialization
	void Start ()
	{

	}
	
	// Update is called once per frame
	void Update ()
	{
		
		// !playAnim makes this run once; without it Open would restart and another GemActivate
		// would be queued every frame.
		if (r1.csequence && r2.csequence && r3.csequence && r4.csequence && r5.csequence && r6.csequence && r7.csequence && !playAnim) {
			if (GetComponent<PuzzleElementController> () != null) {
				GetComponent<PuzzleElementController> ().SolvePuzzle ();
			}

			animation.Play ("Open");
			Invoke ("GemActivate", 8f);
			playAnim = true;
			AudioInventoryObj.cptx = true;
		}
		// Lid and camera drift toward lidt and campos only after the clip stops, covering a
		// deltaTime fraction of the remaining distance each frame.
		if (playAnim && !animation.isPlaying) {
			lid.transform.position = Vector3.Lerp (lid.transform.position, lidt.position, Time.deltaTime);
			cam.transform.position = Vector3.Lerp (cam.transform.position, campos.position, Time.deltaTime);
			cam.transform.rotation = Quaternion.Lerp (cam.transform.rotation, campos.rotation, Time.deltaTime);

		}

		//Local Torch Light attached
		if(cam.activeSelf){
			cryptexLight.SetActive(true);
		}else if(!cam.activeSelf){
			cryptexLight.SetActive(false);
		}
	
	}
	
	void GemActivate ()
	{
		gem.SetActive (true);
		
	}
	
}
