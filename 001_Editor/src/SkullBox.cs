/*
 * A box opened by a three-turn gesture: left, then right, then left again. Each turn can be made
 * by a horizontal touch swipe or by the A and D keys. A tap sets touchedobj, but only when the
 * inventory, the inventory popup and cutscenes are all inactive. The tap also sets the shared
 * FirstPersonExterior.skullbox flag, which gates the turn steps. The aclock, clock and bOpen flags
 * must be set in that order, each only after the previous animation ends. Once all three are set,
 * the box plays "open", solves the attached puzzle if there is one, and disables its own collider.
 * The coin collider is enabled after that animation finishes.
 */
using UnityEngine;

public class SkullBox : MonoBehaviour {

	public bool aclock = false;
	public bool clock = false;
	public bool bOpen = false;
	public bool sequence = false;
	public bool open = false;
public bool leftSwipe = false;
		public bool rightSwipe = false;
		public bool touchedobj = false;
		public Vector2 InitialPos;
		public Vector2 FinalPos;
		public float diffPos;
	public Collider coin;
	public Collider self;
	public GameObject inventory;
	public GameObject inventorypopup;

	void Start () {
	}

	void OnMouseDown(){
		if(!inventory.activeSelf && !inventorypopup.activeSelf && !Cutscenes.cutscene){
			touchedobj = true;	
			if(!FirstPersonExterior.skullbox){
				FirstPersonExterior.skullbox = true;
			}
		}
	}
	
	void OnMouseUp(){
		touchedobj = false;
	}	
	
	void Update () {
		
		// The sign of the first touch's horizontal delta picks the swipe direction; a delta of
		// zero sets neither flag. A flag stays set until a later turn step clears both.
		if(touchedobj && !animation.isPlaying){
			if(Input.touchCount > 0 ){
				if (Input.GetTouch(0).phase == TouchPhase.Moved ){
					diffPos = Input.GetTouch(0).deltaPosition.x;
					if(diffPos < 0){
						leftSwipe = true;
					}				
					else if(diffPos > 0){
						rightSwipe = true;
					}
				}
			}
		}
		
		if(FirstPersonExterior.skullbox){
		bool turnedNow = false;
		if (Input.GetKey(KeyCode.A) || leftSwipe ) {
			if(!animation.isPlaying && !aclock){
				aclock = true;
				animation.Play("Aclock");
				AudioInventoryObj.skullF1 = true;
				rightSwipe = false;
				leftSwipe = false;
				turnedNow = true;
			}
			
		}
		
		// This skips the later steps in the frame in which the first turn started.
		if(!turnedNow){
		if(aclock && !animation.isPlaying && !clock){
			if (Input.GetKey(KeyCode.D) || rightSwipe ) {
			
				clock = true;
				animation.Play("clock");
				AudioInventoryObj.skullB = true;
				leftSwipe = false;
				rightSwipe = false;
			
			}
				
		}
		
		else if(aclock && clock && !animation.isPlaying && !bOpen){
			if (Input.GetKey(KeyCode.A)  || leftSwipe) {
			
				bOpen = true;
				animation.Play("bOpen");
				AudioInventoryObj.skullF2 = true;
				rightSwipe = false;
				leftSwipe = false;
			
			}
		}
		}
		
		if(aclock && clock && bOpen){
		
		sequence = true;
		
		}
		
		
		// The open flag makes this block run once.
		if(sequence && !animation.isPlaying && !open){
		if(GetComponent<PuzzleElementController>()!=null){
			GetComponent<PuzzleElementController>().SolvePuzzle();
		}
		animation.Play("open");
		open = true;
		AudioInventoryObj.skullOp = true;
		AudioInventoryObj.skullKeyOpen = true;
		self.enabled = false;
		}
		}
		
		// This check sits outside the skullbox gate, so the coin collider keeps being enabled on
		// every frame after the opening.
		if( open && !animation.isPlaying){
		
		coin.enabled = true;
		
		}
		
	}
}
