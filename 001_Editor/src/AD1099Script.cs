/*
 * Runs a click-driven path puzzle. The player turns between three look directions with the left
 * and right arrows, then presses the forward arrow to move the parent object to the next marker.
 * Update records the mouse click and FixedUpdate consumes it, sending control either through
 * ChangeLook, Look and Move or, after a wrong choice, to FalseTravel alone. Each position from
 * start to T accepts one look direction; any other look makes this object lunge at a fake target,
 * raise a spike, hurt the player and pull back. ChangeTextColor highlights the block being faced
 * and records its index for the spike, and OnGUI fades a full-screen hurt overlay.
 */
using UnityEngine;

public class AD1099Script : MonoBehaviour {

	public GameObject frontlook;
	public GameObject leftlook;
	public GameObject rightlook;

	public GameObject frontfake;
	public GameObject leftfake;
	public GameObject rightfake;

	private Vector3 lookrot;
	private Vector3 destination;
	/// <summary>
	/// Target that Move lerps the parent toward. Start sets it to the parent's own position, so an
	/// idle puzzle already counts as arrived.
	/// </summary>
	private Vector3 traveldest;

	/// <summary>
	/// One of "left", "front" or "right"; ChangeLook moves it one step at a time, and Move forces
	/// it to "front" while travelling.
	/// </summary>
	private string currentlook;
	/// <summary>
	/// One of "start", "V", "E", "R", "I", "T" or "A"; only Move advances it, and it never goes
	/// back.
	/// </summary>
	private string currentpos;

	public GameObject parent;

	public GameObject V;
	public GameObject E;
	public GameObject R;
	public GameObject I;
	public GameObject T;
	public GameObject A;
	public GameObject S;

	/// <summary>
	/// Grouped three per position as left, front, right; ChangeTextColor reaches index 26, so at
	/// least 27 entries are needed.
	/// </summary>
	public GameObject[] block;

	public GameObject larrow;
	public GameObject rarrow;
	public GameObject farrow;

	/// <summary>
	/// Shared by Move and FalseTravel to mean "a move is in progress", so at most one of them may
	/// be mid-move.
	/// </summary>
	private bool travelling;
	/// <summary>
	/// Set once the lunge reaches its fake target, which switches FalseTravel to its return leg.
	/// </summary>
	private bool reachedfake;
	/// <summary>
	/// While set, FixedUpdate runs only FalseTravel, so turning and forward moves are ignored until
	/// the lunge has returned.
	/// </summary>
	private bool falsetravel;

	private Vector3 initialpos;
	private Vector3 direction;
	private Vector3 velocity;
	private Vector3 nowpos;
	/// <summary>
	/// Per-second speed of the lunge, split across axes so that |x|+|y|+|z| equals this value.
	/// </summary>
	private float travelspeed;

	private float opacity;
	private bool playerhurt;
	private Color col; 

	private Color initialcol;
	private Color selectedcol;
	public Texture2D tex;
	public static bool puzzlecomplete;

	public GameObject fp;
	public GameObject fpreset;

	/// <summary>
	/// Together with hittime, blocks a further turn for one second after each turn.
	/// </summary>
	private bool rot;
	private float hittime;
	//mouse press latched between fixed steps
	private bool clicked;
	private Vector3 clickpos;
	/// <summary>
	/// Index into block of the highlighted entry; FalseTravel raises the spike on that block.
	/// </summary>
	private int index;


	// Use this for initialization
	void Start () {
		currentlook = "front";
		currentpos = "start";
		traveldest = parent.transform.position;
		travelspeed = 5f;
		// Reads the unselected colour from block[0], so the array must not be empty.
		initialcol = block[0].GetComponent<TextMesh>().color;
		selectedcol = new Color(40f/255f, 174f/255f, 158f/255f, 1.0f); 
		// With "start" and "front" this highlights block[1] and sets index to 1.
		ChangeTextColor();
	}

	void Update () {
		if(Input.GetMouseButtonDown(0)){
			clicked = true;
			clickpos = Input.mousePosition;
		}
	}

	void FixedUpdate () {

		if(falsetravel){
			FalseTravel();
		}else{
			if(!travelling){
				ChangeLook();
			}
			Look();
			Move();
		}
		// Cleared after every fixed step, so one click is acted on by at most one step even when
		// several fixed steps run in a frame.
		clicked = false;
	}

	void ChangeLook(){
		if(currentlook == "left"){
			// A turn counts only if the arrow is active, was hit at the recorded click position
			// and no turn happened in the last second.
			if(!rot && clicked && rarrow.activeSelf && rarrow.guiTexture.HitTest(clickpos)){
				rot = true;
				hittime = Time.time;
				currentlook = "front";
				ChangeTextColor();
			}
		}else if(currentlook == "front"){
			if(!rot && clicked && rarrow.activeSelf && rarrow.guiTexture.HitTest(clickpos)){
				rot = true;
				hittime = Time.time;
				currentlook = "right";
				ChangeTextColor();
			}else if(!rot && clicked && larrow.activeSelf && larrow.guiTexture.HitTest(clickpos)){
				rot = true;
				hittime = Time.time;
				currentlook = "left";
				ChangeTextColor();
			}
		}else if(currentlook == "right"){
			if(!rot && clicked && larrow.activeSelf && larrow.guiTexture.HitTest(clickpos)){
				rot = true;
				hittime = Time.time;
				currentlook = "front";
				ChangeTextColor();
			}
		}

		// Ends the one-second lockout. ChangeLook runs only while not travelling, so the lockout
		// can outlast a move.
		if(rot && Time.time - hittime > 1f){
			rot = false;
		}
	}

	void Look(){
		if(currentlook == "left"){
			destination = leftlook.transform.position;
		}else if(currentlook == "front"){
			destination = frontlook.transform.position;
		}else if(currentlook == "right"){
			destination = rightlook.transform.position;
		}

		lookrot = destination - transform.position;
		// Eases 3% of the remaining rotation toward the look marker each fixed step, so turning
		// slows as it nears the target.
		transform.rotation = Quaternion.Lerp(transform.rotation,Quaternion.LookRotation(lookrot),0.03f);
	}

	void Move(){
		// A forward click either advances along start→V→E→R→I→T→A, when the look matches the one
		// accepted at that position, or starts a lunge.
		if(!travelling && clicked && farrow.activeSelf && farrow.guiTexture.HitTest(clickpos)){
			if(currentpos == "start"){
				if(currentlook == "front"){
					traveldest = V.transform.position;
					currentpos = "V";
					travelling = true;
					AudioInventoryObj.blockstone = true;
				}else{
					// Wrong look: FixedUpdate hands over to FalseTravel on its next step.
					falsetravel = true;
				}
			}else if(currentpos == "V"){
				if(currentlook == "right"){
					traveldest = E.transform.position;
					currentpos = "E";
					travelling = true;
					AudioInventoryObj.blockstone = true;
				}else{
					falsetravel = true;
				}
			}else if(currentpos == "E"){
				if(currentlook == "left"){
					traveldest = R.transform.position;
					currentpos = "R";
					travelling = true;
					AudioInventoryObj.blockstone = true;
				}else{
					falsetravel = true;
				}
			}else if(currentpos == "R"){
				if(currentlook == "right"){
					traveldest = I.transform.position;
					currentpos = "I";
					travelling = true;
					AudioInventoryObj.blockstone = true;
				}else{
					falsetravel = true;
				}
			}else if(currentpos == "I"){
				if(currentlook == "front"){
					traveldest = T.transform.position;
					currentpos = "T";
					travelling = true;
					AudioInventoryObj.blockstone = true;
				}else{
					falsetravel = true;
				}
			}else if(currentpos == "T"){
				if(currentlook == "left"){
					traveldest = A.transform.position;
					currentpos = "A";
					travelling = true;
					AudioInventoryObj.blockstone = true;
				}else{
					falsetravel = true;
				}
			}else if(currentpos == "A"){
				// At A, any forward click finishes the puzzle whatever the look. It returns the
				// player object to fpreset and hides the arrows, this object and the parent.
				puzzlecomplete = true;
				FirstPersonView.puzzlesequence = false;
				fp.transform.position = fpreset.transform.position;
				larrow.SetActive(false);
				rarrow.SetActive(false);
				farrow.SetActive(false);
				gameObject.SetActive(false);
				parent.SetActive(false);

				// Optional component; the puzzle completes without it.
				PuzzleElementController element = GetComponent<PuzzleElementController>();
				if(element != null)
					element.SolvePuzzle();
			}
		}

		if(travelling){
			// Covers 3% of the remaining distance each step. From 10 units away it takes about 227
			// steps to get within 0.01.
			parent.transform.position = Vector3.Lerp(parent.transform.position,traveldest,0.03f);
			// Faces front while moving, so on arrival ChangeTextColor highlights the new
			// position's front block.
			currentlook = "front";
		}

		// Ends the move and refreshes the highlight. Because traveldest starts at the parent's
		// position, this also holds on idle steps.
		if(Vector3.Distance(parent.transform.position,traveldest) < 0.01f){
			travelling = false;
			ChangeTextColor();
		}
	}

	void FalseTravel(){
		if(!travelling && !reachedfake){
			// Records this object's own position, not the parent's, as the point to return to.
			initialpos = transform.position;

			if(currentlook == "front"){
				destination = frontfake.transform.position;
			}
			if(currentlook == "left"){
				destination = leftfake.transform.position;
			}
			if(currentlook == "right"){
				destination = rightfake.transform.position;
			}

			direction = destination - initialpos;
			// Divides by the sum of absolute components. For direction (3,0,-1) the sum is 4 and
			// velocity is (3.75,0,-1.25), whose components add up to 5 in absolute value.
			velocity.x = (direction.x*travelspeed)/(Mathf.Abs(direction.x) + Mathf.Abs(direction.y) + Mathf.Abs(direction.z));
			velocity.y = (direction.y*travelspeed)/(Mathf.Abs(direction.x) + Mathf.Abs(direction.y) + Mathf.Abs(direction.z));
			velocity.z = (direction.z*travelspeed)/(Mathf.Abs(direction.x) + Mathf.Abs(direction.y) + Mathf.Abs(direction.z));

			travelling = true;

			//spike animation starts
			block[index].transform.FindChild("SpikeTile").GetComponent<SpikeTileScript>().rise = true;
			AudioInventoryObj.blockspike = true;

		}else if(!travelling && reachedfake){
			direction = initialpos - destination;
			velocity.x = (direction.x*travelspeed)/(Mathf.Abs(direction.x) + Mathf.Abs(direction.y) + Mathf.Abs(direction.z));
			velocity.y = (direction.y*travelspeed)/(Mathf.Abs(direction.x) + Mathf.Abs(direction.y) + Mathf.Abs(direction.z));
			velocity.z = (direction.z*travelspeed)/(Mathf.Abs(direction.x) + Mathf.Abs(direction.y) + Mathf.Abs(direction.z));

			travelling = true;
		}else if(travelling){
			if(!reachedfake){
				nowpos = transform.position;
				// Inside FixedUpdate, Time.deltaTime gives the fixed step length, so the lunge
				// moves at a constant speed.
				nowpos.x += velocity.x*Time.deltaTime;
				nowpos.y += velocity.y*Time.deltaTime;
				nowpos.z += velocity.z*Time.deltaTime;
				transform.position = nowpos;
			}else{
				// The return eases back 9% of the remaining distance per step rather than moving
				// at a constant speed.
				transform.position = Vector3.Lerp(transform.position,initialpos,0.09f);
			}

			// The 0.5 radius catches the constant-speed mover before it can step past the target;
			// it then snaps exactly onto the target.
			if(!reachedfake && Vector3.Distance(destination,transform.position) < 0.5f){
				transform.position = destination;
				travelling = false;
				reachedfake = true;

				//effects on player
				opacity = 0.75f;
				playerhurt = true;
				AudioInventoryObj.playerhurt = true;
				// Subtracts only while health is above 0.1, so this never takes it to zero or
				// below. For example, 0.15 becomes 0.05, and 0.1 stays 0.1.
				if(DestroyScript.playerhealth > 0.1f){
					DestroyScript.playerhealth -= 0.1f;
				}
			}else if(reachedfake && Vector3.Distance(initialpos,transform.position) < 0.01f){
				transform.position = initialpos;
				travelling = false;
				reachedfake = false;
				falsetravel = false;
			}
		}
	}

	void OnGUI(){
		if(playerhurt){
			// OnGUI can run several times a frame for different events; fading only on Repaint
			// gives one decrement per frame. From 0.75 at 0.25 per second the overlay lasts about
			// 3 seconds.
			if (Event.current.type == EventType.Repaint)
				opacity -= 0.25f*Time.deltaTime;
			col = GUI.color;
			col.a = opacity;
			GUI.color = col;
			GUI.DrawTexture(new Rect(0f,0f,Screen.width,Screen.height), tex, ScaleMode.StretchToFill, true, 0f);
			if(opacity <= 0f){
				playerhurt = false;
			}
		}
	}

	/// <summary>
	/// Resets every block to the plain colour, then highlights the block for the current position
	/// and look and stores its index.
	/// </summary>
	void ChangeTextColor(){
		if(currentpos == "start"){
			foreach(GameObject var in block){
				var.GetComponent<TextMesh>().color = initialcol;
			}

			// In each group the lower index is left, the middle is front and the higher is right;
			// at start these are 0, 1 and 2.
			if(currentlook == "front"){
				block[1].GetComponent<TextMesh>().color = selectedcol;
				index = 1;
			}else if(currentlook == "left"){
				block[0].GetComponent<TextMesh>().color = selectedcol;
				index = 0;
			}else if(currentlook == "right"){
				block[2].GetComponent<TextMesh>().color = selectedcol;
				index = 2;
			}
		}else if(currentpos == "V"){
			foreach(GameObject var in block){
				var.GetComponent<TextMesh>().color = initialcol;
			}

			if(currentlook == "front"){
				block[5].GetComponent<TextMesh>().color = selectedcol;
				index = 5;
			}else if(currentlook == "left"){
				block[4].GetComponent<TextMesh>().color = selectedcol;
				index = 4;
			}else if(currentlook == "right"){
				block[6].GetComponent<TextMesh>().color = selectedcol;
				index = 6;
			}
		}else if(currentpos == "E"){
			foreach(GameObject var in block){
				var.GetComponent<TextMesh>().color = initialcol;
			}

			if(currentlook == "front"){
				block[10].GetComponent<TextMesh>().color = selectedcol;
				index = 10;
			}else if(currentlook == "left"){
				block[9].GetComponent<TextMesh>().color = selectedcol;
				index = 9;
			}else if(currentlook == "right"){
				block[11].GetComponent<TextMesh>().color = selectedcol;
				index = 11;
			}
		}else if(currentpos == "R"){
			foreach(GameObject var in block){
				var.GetComponent<TextMesh>().color = initialcol;
			}
			
			if(currentlook == "front"){
				block[13].GetComponent<TextMesh>().color = selectedcol;
				index = 13;
			}else if(currentlook == "left"){
				block[12].GetComponent<TextMesh>().color = selectedcol;
				index = 12;
			}else if(currentlook == "right"){
				block[14].GetComponent<TextMesh>().color = selectedcol;
				index = 14;
			}
		}else if(currentpos == "I"){
			foreach(GameObject var in block){
				var.GetComponent<TextMesh>().color = initialcol;
			}
			
			if(currentlook == "front"){
				block[18].GetComponent<TextMesh>().color = selectedcol;
				index = 18;
			}else if(currentlook == "left"){
				block[17].GetComponent<TextMesh>().color = selectedcol;
				index = 17;
			}else if(currentlook == "right"){
				block[19].GetComponent<TextMesh>().color = selectedcol;
				index = 19;
			}
		}else if(currentpos == "T"){
			foreach(GameObject var in block){
				var.GetComponent<TextMesh>().color = initialcol;
			}
			
			if(currentlook == "front"){
				block[22].GetComponent<TextMesh>().color = selectedcol;
				index = 22;
			}else if(currentlook == "left"){
				block[21].GetComponent<TextMesh>().color = selectedcol;
				index = 21;
			}else if(currentlook == "right"){
				block[23].GetComponent<TextMesh>().color = selectedcol;
				index = 23;
			}
		}else if(currentpos == "A"){
			foreach(GameObject var in block){
				var.GetComponent<TextMesh>().color = initialcol;
			}
			
			if(currentlook == "front"){
				block[25].GetComponent<TextMesh>().color = selectedcol;
				index = 25;
			}else if(currentlook == "left"){
				block[24].GetComponent<TextMesh>().color = selectedcol;
				index = 24;
			}else if(currentlook == "right"){
				block[26].GetComponent<TextMesh>().color = selectedcol;
				index = 26;
			}
		}
	}
}
