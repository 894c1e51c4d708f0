/*
 * Drives a camera along a fixed path puzzle: on-screen arrows turn the view left, front or right,
 * and the forward arrow moves the parent object to the next letter marker. Update latches mouse
 * presses; FixedUpdate consumes them by running ChangeLook, Look and Move, or only FalseTravel
 * after a forward press in a wrong direction. A wrong move lunges the camera toward a fake marker,
 * costs health, flashes a fading overlay and then returns the camera. ChangeTextColor highlights
 * the block text that matches the current position and look direction.
 */
using UnityEngine;

public class BlockCamBehaviour : MonoBehaviour 
{
	
	public GameObject frontlook;
	public GameObject leftlook;
	public GameObject rightlook;
	public GameObject frontfake;
	public GameObject leftfake;
	public GameObject rightfake;
	Vector3 lookrot;
	Vector3 destination;
	Vector3 traveldest;
	/// <summary>
	/// Look direction, one of "left", "front" or "right"; every branch compares these strings, so
	/// any other value matches nothing.
	/// </summary>
	string currentlook;
	/// <summary>
	/// Path position: "start", then the markers V, E, R, I, T, A, S in order; Move advances it one
	/// step per correct forward press.
	/// </summary>
	string currentpos;
	
	public GameObject parent;
	
	public GameObject V;
	public GameObject E;
	public GameObject R;
	public GameObject I;
	public GameObject T;
	public GameObject A;
	public GameObject S;
	
	/// <summary>
	/// ChangeTextColor reads indices up to 26 here, so the array needs at least 27 entries.
	/// </summary>
	public GameObject[] block;

	public GameObject larrow;
	public GameObject rarrow;
	public GameObject farrow;
	
	//choose to travel to p and come back

	bool travelling;
	/// <summary>
	/// During a false travel this is false while lunging toward the fake marker and true while
	/// returning to initialpos.
	/// </summary>
	bool reachedfake;
	/// <summary>
	/// While true, FixedUpdate runs only FalseTravel, so turning and real movement pause until the
	/// return completes.
	/// </summary>
	bool falsetravel;
	Vector3 initialpos;
	Vector3 direction;
	Vector3 velocity;
	Vector3 nowpos;
	float travelspeed;
	
	//display damage effects
	float opacity;
	bool playerhurt;
	Color col;
	public Texture2D tex;

	Color initialcol;
	Color selectedcol;

	bool puzzlecomplete;
	public GameObject fp;
	public GameObject fpreset;

	//for rotation
	bool rot;
	/// <summary>
	/// Time of the last turn; ChangeLook ignores further arrow presses for one second after it.
	/// </summary>
	float hittime;

	//mouse press latched between fixed steps
	bool clicked;
	Vector3 clickpos;

	public UnityEngine.ParticleSystem particle;

	// Use this for initialization
	void Start () 
	{
		currentlook = "front";
		currentpos = "start";

		traveldest = parent.transform.position;
		travelspeed = 5.0f;

		// The colour that block 0 has at start is used as the unhighlighted colour for every
		// block.
		initialcol = block[0].GetComponent<TextMesh>().color;
		selectedcol = new Color(.157f, .682f, .62f, 1.0f);

		ChangeTextColor();
	}
	
	void Update()
	{
		// GetMouseButtonDown is true for only one rendered frame, and FixedUpdate may not run on
		// that frame, so the press is held here until the next physics step clears it.
		if(Input.GetMouseButtonDown(0))
		{
			clicked = true;
			clickpos = Input.mousePosition;
		}
	}

	// Update is called once per frame
	void FixedUpdate() 
	{
		if(falsetravel)
			FalseTravel();
		else
		{
			if(!travelling)
			{
				ChangeLook();
			}
			Look();
			Move();

		}
		// Until the puzzle completes, any arrow deactivated elsewhere is switched back on every
		// step; after completion the arrows that Move switched off stay off.
		if(!puzzlecomplete)
		{
			if(!larrow.activeSelf)
				larrow.SetActive(true);
			if(!farrow.activeSelf)
				farrow.SetActive(true);
			if(!rarrow.activeSelf)
				rarrow.SetActive(true);
		}
		// Cleared after every step so a press is not acted on again in later steps.
		clicked = false;
	}
	
	void ChangeLook()
	{
		// From left only the right arrow turns (back to front), from right only the left arrow
		// does, and front accepts either; each turn recolours the blocks.
		if(currentlook == "left")
		{
			if(!rot)
				if(clicked && rarrow.activeSelf && rarrow.guiTexture.HitTest(clickpos))
				{
					rot = true;
					hittime = Time.time;
					currentlook = "front";
					ChangeTextColor();
				}
		}
		else if(currentlook == "front")
		{
			if(!rot)
				if(clicked && rarrow.activeSelf && rarrow.guiTexture.HitTest(clickpos))
				{
					rot = true;
					hittime = Time.time;
					currentlook = "right";
					ChangeTextColor();
				}
				else if(!rot)
				if(clicked && larrow.activeSelf && larrow.guiTexture.HitTest(clickpos))
				{
					rot = true;
					hittime = Time.time;
					currentlook = "left";
					ChangeTextColor();
				}
		}
		else if(currentlook == "right")
		{
			if(!rot)
				if(clicked && larrow.activeSelf && larrow.guiTexture.HitTest(clickpos))
				{
					rot = true;
					hittime = Time.time;
					currentlook = "front";
					ChangeTextColor();
				}
		}

		// Releases the turn lock one second later; for example, a turn at 3.2 s blocks presses
		// until after 4.2 s.
		if(rot && (Time.time - hittime) > 1f)
			rot = false;
	}
	
	void Look()
	{
		if(currentlook == "left")
		{
			destination = leftlook.transform.position;
		}
		else if(currentlook == "front")
		{
			destination = frontlook.transform.position;
		}
		else if(currentlook == "right")
		{
			destination = rightlook.transform.position;
		}
		
		// Each step rotates 3% of the remaining angle toward the marker, so the turn eases out
		// without landing exactly; it also keeps running during travel.
		lookrot = destination - this.transform.position;
		this.transform.rotation = Quaternion.Lerp(this.transform.rotation, Quaternion.LookRotation(lookrot), 0.03f);
	}
	
	void Move()
	{
		// Forward presses are ignored while a real move is still under way.
		if(travelling == false)
			if(clicked && farrow.activeSelf && farrow.guiTexture.HitTest(clickpos))
			{
				if(currentpos == "start")
				{
					if(currentlook == "front")
					{
						traveldest = V.transform.position;
						currentpos = "V";
						travelling = true;
						AudioInventoryObj.blockstone = true;
					}
					else
						falsetravel = true;
				}
				else if(currentpos == "V")
				{
					if(currentlook == "right")
					{
						traveldest = E.transform.position;
						currentpos = "E";
						travelling = true;
						AudioInventoryObj.blockstone = true;
					}
					else						
						falsetravel = true;
				}
				else if(currentpos == "E")
				{
					if(currentlook == "left")
					{
						traveldest = R.transform.position;
						currentpos = "R";
						travelling = true;
						AudioInventoryObj.blockstone = true;
					}
					else						
						falsetravel = true;

				}
				else if(currentpos == "R")
				{
					if(currentlook == "right")
					{
						traveldest = I.transform.position;
						currentpos = "I";
						travelling = true;
						AudioInventoryObj.blockstone = true;
					}
					else						
						falsetravel = true;

				}
				else if(currentpos == "I")
				{
					if(currentlook == "front")
					{
						traveldest = T.transform.position;
						currentpos = "T";
						travelling = true;
						AudioInventoryObj.blockstone = true;
					}
					else						
						falsetravel = true;

				}
				else if(currentpos == "T")
				{
					if(currentlook == "left")
					{
						traveldest = A.transform.position;
						currentpos = "A";
						travelling = true;					
						AudioInventoryObj.blockstone = true;
					}
					else						
						falsetravel = true;
				}
				else if(currentpos == "A")
				{
					if(currentlook == "left")
					{
						traveldest = S.transform.position;
						currentpos = "S";
						travelling = true;
						AudioInventoryObj.blockstone = true;
					}
					else						
						falsetravel = true;
				}
				else if(currentpos == "S")
				{
					// At S any forward press completes the puzzle, whatever the look direction:
					// the player goes to fpreset, the arrows and parent are deactivated, and a
					// PuzzleElementController and the particle emission are acted on only if
					// present.
					puzzlecomplete = true;
					FirstPersonView.blocksequence = false;
					AmbienceManager.GetInstance().ChangeTunnelLeverTriggerAmbience(false);
					fp.transform.position = fpreset.transform.position;

					larrow.SetActive(false);
					rarrow.SetActive(false);
					farrow.SetActive(false);

					parent.SetActive(false);
					PuzzleElementController p = GetComponent<PuzzleElementController>();

					if(p != null)
					{
						p.SolvePuzzle();
					}
					if(particle != null)
					{
						particle.enableEmission = false;
					}
				}

			}

		if(travelling)
		{
			// Each step covers 3% of the remaining distance and forces the view back to front
			// while moving.
			parent.transform.position = Vector3.Lerp(parent.transform.position, traveldest, 0.03f);
			currentlook = "front";
		}

		// The lerp only approaches its target, so arrival is accepted within 0.01. traveldest
		// starts at the parent's own position, so this also holds while idle and recolours the
		// blocks every step.
		if(Vector3.Distance(parent.transform.position, traveldest) < 0.01f)
		{
			travelling = false;
			ChangeTextColor();
		}
			 
	}
	
	/// <summary>
	/// Three phases: set up a lunge toward the fake marker for the current look, move there at
	/// constant speed until within 0.5, then ease back to initialpos and clear falsetravel.
	/// </summary>
	void FalseTravel()
	{
		if(!travelling && !reachedfake)
		{
			initialpos = this.transform.position;
			if(currentlook == "front")
			{
				destination = frontfake.transform.position;
			}
			if(currentlook == "left")
			{
				destination = leftfake.transform.position;
			}
			if(currentlook == "right")
			{
				destination = rightfake.transform.position;
			}
			direction = destination - initialpos;
			// Dividing by the sum of absolute components makes |vx|+|vy|+|vz| equal travelspeed;
			// for example, direction (3,0,-1) with speed 5 gives (3.75,0,-1.25).
			velocity.x = direction.x * travelspeed/(Mathf.Abs(direction.x) + Mathf.Abs(direction.y) + Mathf.Abs(direction.z));
			velocity.y = direction.y * travelspeed/(Mathf.Abs(direction.x) + Mathf.Abs(direction.y) + Mathf.Abs(direction.z));
			velocity.z = direction.z * travelspeed/(Mathf.Abs(direction.x) + Mathf.Abs(direction.y) + Mathf.Abs(direction.z));
			travelling = true;
		}
		else if(!travelling && reachedfake)
		{
			direction = initialpos - destination;
			velocity.x = direction.x * travelspeed/(Mathf.Abs(direction.x) + Mathf.Abs(direction.y) + Mathf.Abs(direction.z));
			velocity.y = direction.y * travelspeed/(Mathf.Abs(direction.x) + Mathf.Abs(direction.y) + Mathf.Abs(direction.z));
			velocity.z = direction.z * travelspeed/(Mathf.Abs(direction.x) + Mathf.Abs(direction.y) + Mathf.Abs(direction.z));

			travelling = true;
		}

		else if(travelling)
		{
			if(!reachedfake)
			{
				nowpos = this.transform.position;
				nowpos.x += velocity.x * Time.deltaTime;
				nowpos.y += velocity.y * Time.deltaTime;
				nowpos.z += velocity.z * Time.deltaTime;
				this.transform.position = nowpos;
			}
			else
				this.transform.position = Vector3.Lerp(this.transform.position, initialpos, 0.09f);
			// Landing is accepted within 0.5 of the fake marker; the camera then snaps onto it,
			// damage feedback starts and the return phase begins.
			if(!reachedfake && Vector3.Distance(destination, this.transform.position) < 0.5f)
			{
				this.transform.position = destination;
				travelling = false;
				reachedfake = true;

				//show damage
				opacity = 0.75f;
				playerhurt = true;

				//sound
				AudioInventoryObj.playerhurt = true;
				AudioInventoryObj.spike = true;

				// Health drops by 0.1 only while it is above 0.1; for example, 0.15 becomes 0.05,
				// while 0.1 or less is left unchanged.
				if(DestroyScript.playerhealth > 0.1f)
					DestroyScript.playerhealth -= 0.1f;

			}
			else if(reachedfake && Vector3.Distance(initialpos, this.transform.position) < 0.01f)
			{
				this.transform.position = initialpos;
				travelling = false;
				reachedfake = false;
				falsetravel = false;
			}
		}
	}

	/// <summary>
	/// OnGUI runs several times per frame, so the fade advances only on Repaint events; at 0.25 per
	/// second, the starting opacity of 0.75 reaches zero after about three seconds.
	/// </summary>
	void OnGUI()
	{
		if(playerhurt)
		{
			if (Event.current.type == EventType.Repaint)
				opacity -= 0.25f * Time.deltaTime;
			col = GUI.color;
			col.a = opacity;
			GUI.color = col;
			GUI.DrawTexture(new Rect(0f,0f,Screen.width,Screen.height), tex, ScaleMode.StretchToFill, true, 0f);

			if(opacity <= 0f)
				playerhurt = false;

		}
	}

	/// <summary>
	/// Resets every block to the initial colour, then highlights the one index picked by position
	/// and look, with left, front and right on consecutive indices (0-2 at start, 4-6 at V, 9-11 at
	/// E, 12-14 at R, 17-19 at I, 21-23 at T, 24-26 at A). S has no branch, so the colours stay as
	/// they were there.
	/// </summary>
	void ChangeTextColor()
	{
		if(currentpos == "start")
		{
			foreach(GameObject b in block)
			{
				b.GetComponent<TextMesh>().color = initialcol;
			}

			if(currentlook == "front")
			{
				block[1].GetComponent<TextMesh>().color = selectedcol;
			}
			else if(currentlook == "left")
			{
				block[0].GetComponent<TextMesh>().color = selectedcol;
			}
			else if(currentlook == "right")
			{
				block[2].GetComponent<TextMesh>().color = selectedcol;
			}
		}
		else if (currentpos == "V")
		{
			foreach(GameObject b in block)
			{
				b.GetComponent<TextMesh>().color = initialcol;
			}
			if(currentlook == "front")
			{
				block[5].GetComponent<TextMesh>().color = selectedcol;
			}
			else if(currentlook == "left")
			{
				block[4].GetComponent<TextMesh>().color = selectedcol;
			}
			else if(currentlook == "right")
			{
				block[6].GetComponent<TextMesh>().color = selectedcol;
			}
		}
		else if (currentpos == "E")
		{
			foreach(GameObject b in block)
			{
				b.GetComponent<TextMesh>().color = initialcol;
			}
			if(currentlook == "front")
			{
				block[10].GetComponent<TextMesh>().color = selectedcol;
			}
			else if(currentlook == "left")
			{
				block[9].GetComponent<TextMesh>().color = selectedcol;
			}
			else if(currentlook == "right")
			{
				block[11].GetComponent<TextMesh>().color = selectedcol;
			}
		}
		else if (currentpos == "R")
		{
			foreach(GameObject b in block)
			{
				b.GetComponent<TextMesh>().color = initialcol;
			}
			if(currentlook == "front")
			{
				block[13].GetComponent<TextMesh>().color = selectedcol;
			}
			else if(currentlook == "left")
			{
				block[12].GetComponent<TextMesh>().color = selectedcol;
			}
			else if(currentlook == "right")
			{
				block[14].GetComponent<TextMesh>().color = selectedcol;
			}
		}
		else if (currentpos == "I")
		{
			foreach(GameObject b in block)
			{
				b.GetComponent<TextMesh>().color = initialcol;
			}
			if(currentlook == "front")
			{
				block[18].GetComponent<TextMesh>().color = selectedcol;
			}
			else if(currentlook == "left")
			{
				block[17].GetComponent<TextMesh>().color = selectedcol;
			}
			else if(currentlook == "right")
			{
				block[19].GetComponent<TextMesh>().color = selectedcol;
			}
		}
		else if (currentpos == "T")
		{
			foreach(GameObject b in block)
			{
				b.GetComponent<TextMesh>().color = initialcol;
			}
			if(currentlook == "front")
			{
				block[22].GetComponent<TextMesh>().color = selectedcol;
			}
			else if(currentlook == "left")
			{
				block[21].GetComponent<TextMesh>().color = selectedcol;
			}
			else if(currentlook == "right")
			{
				block[23].GetComponent<TextMesh>().color = selectedcol;
			}
		}
		else if (currentpos == "A")
		{
			foreach(GameObject b in block)
			{
				b.GetComponent<TextMesh>().color = initialcol;
			}
			if(currentlook == "front")
			{
				block[25].GetComponent<TextMesh>().color = selectedcol;
			}
			else if(currentlook == "left")
			{
				block[24].GetComponent<TextMesh>().color = selectedcol;
			}
			else if(currentlook == "right")
			{
				block[26].GetComponent<TextMesh>().color = selectedcol;
			}
		}


	}
	
}
