/*
 * Animates one stone of a button-press puzzle. A click sets `press`, and `Update` slides the stone
 * along local z toward `zlimit`. Once the stone arrives, it either unlocks `nextbutton` or pops
 * out one more spike. A stone flagged `wrongstone` lerps back to where it started. The stone named
 * "pCube4" also uses `count`: its first press marks it wrong, and its next press opens the parent
 * drawer, enables the book and solves the puzzle.
 */
using UnityEngine;
using System.Collections;

public class ArcadiaButtonPress : MonoBehaviour {

	public float zlimit;
	private bool press;
	public bool wrongstone;
	private Vector3 pos;
	private Vector3 initialpos;
	public ArcadiaButtonPress nextbutton;
	private int count;
	public GameObject[] spikes;
	public GameObject parent;
	public GameObject cam, camendpos;

	public GameObject book;
	
	
	void Start() {
		count = 0;
		initialpos = transform.localPosition;
		AudioInventoryObj.stone = false;
		AudioInventoryObj.stonedrawer = false;
	}


	void Update () {
		if(press){
			pos = transform.localPosition;
			pos.z = Mathf.Lerp(pos.z, zlimit, Time.deltaTime);
			transform.localPosition = pos;
			// The lerp only approaches `zlimit` and never reaches it, so the press is ended by a
			// 0.0005 tolerance. At 60 fps each frame closes about 1.7% of the remaining gap.
			if(Mathf.Abs(zlimit - pos.z) < 0.0005f){
				press = false;
				if(name != "pCube4"){
					// A correct stone clears the wrong flag on `nextbutton`, so that stone stays
					// pressed on its own turn.
					if(!wrongstone){ 
						nextbutton.wrongstone = false;
					}
					else{
						// Each wrong press shows exactly one more spike: the first inactive one in
						// array order. The hurt sound is raised 0.5 s later by the coroutine.
						foreach (var spike in spikes){
							if(!spike.activeSelf){
								spike.SetActive(true);
								AudioInventoryObj.arcadiaarrow = true;
								StartCoroutine(PlayerHurtSoundPlay());
								break;
							}
						}
					}
				}
				else{
					if(!wrongstone){
						// The first completed press of "pCube4" bumps `count` to 1 and flags
						// itself wrong, so it springs back for a second press. After that, `count`
						// stays at 1.
						if(count != 1){
							count++;
							wrongstone = true;
						}
					}
					else{
						foreach (var spike in spikes){
							if(!spike.activeSelf){
								spike.SetActive(true);
								break;
							}
						}
					}
				}
			}
		}
		else if(wrongstone){
			transform.localPosition = Vector3.Lerp(transform.localPosition, initialpos, Time.deltaTime);
		}


		// While the drawer animation runs, the camera eases toward `camendpos`. Only "pCube4" does
		// this, so a single stone drives the camera.
		if(parent.animation.isPlaying && name == "pCube4"){
			cam.transform.position = Vector3.Lerp(cam.transform.position, camendpos.transform.position, Time.deltaTime);
			cam.transform.rotation = Quaternion.Lerp(cam.transform.rotation, camendpos.transform.rotation, Time.deltaTime);
		}
	}
	
	private IEnumerator PlayerHurtSoundPlay()
	{
		yield return new WaitForSeconds(0.5f);
		AudioInventoryObj.playerhurt = true;
	}
	
	void OnMouseDown(){
		if(!press){
			press = true;
			
			AudioInventoryObj.stone = true;
			
			// Only "pCube4" ever raises `count`. Its second click therefore clears the wrong flag
			// and triggers the drawer opening and the puzzle solve.
			if(count > 0){
				wrongstone = false;
				if(count == 1){

					parent.animation.Play("Open");
					
					AudioInventoryObj.stonedrawer = true;
					
					book.collider.enabled = true;
					PuzzleElementController temp = GetComponent<PuzzleElementController>();
					if(temp != null)
					{
						temp.SolvePuzzle();
					}
				}
			}
		}
	}
}
