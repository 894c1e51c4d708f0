/*
 * Runs a guided fall down a shaft past five stages of tagged planks, using a CharacterController.
 * Each frame, Update steers the player toward the current stage's waypoint and advances the stage
 * flags. Near each gap waypoint, SetFlags switches to slow motion and shows a tap prompt. A
 * left-click on the matching plank in that window makes the player land on it and steer toward the
 * wood waypoint. Trigger contacts with planks cost health and later free the planks, and touching
 * the final object starts a full-screen fade in OnGUI.
 */
using UnityEngine;

public class FallScript : MonoBehaviour
{
	CharacterController charcontroller;
	/// <summary>
	/// Vertical speed in units per second, passed to CharacterController.Move; negative means
	/// falling.
	/// </summary>
	float verticalvelocity=-5.0f;

	/// <summary>
	/// Each array holds every object tagged Plank1 to Plank5, found once in Awake; stage n of the
	/// fall works only with array n, and an empty array makes its loops do nothing.
	/// </summary>
	GameObject[] plank1, plank2, plank3, plank4, plank5;

	float horizontalrotationaxis, verticalrotationaxis, rotationspeed, updownrange;
	float forwardmovement, sidemovement, playerspeed;
	float xdiff, zdiff;
	Vector3 eulr;
	/// <summary>
	/// Vertical velocity restored when the player drops below the current wood waypoint: the
	/// falling speed saved on entering slow motion, or -4.9 (half of -9.8) after a successful
	/// click.
	/// </summary>
	float gravity;
	Color col;
	/// <summary>
	/// Alpha of the OnGUI overlay: set to 0.25 on each plank contact and faded down, or raised
	/// toward 1 once landed.
	/// </summary>
	float opacity;
	
	/// <summary>
	/// plankNcontact means stage N is passed, plankNhit means plank N was clicked in slow motion,
	/// contactN means the trigger touched set N, and slowmo and landonwood are the mode of the
	/// current stage.
	/// </summary>
	bool plank1contact, plank2contact, plank3contact, plank4contact, plank5contact, slowmo, landonwood, landed, 
		playerhurt, plank1hit, plank2hit, plank3hit, plank4hit, plank5hit, contact1, contact2, 
		contact3, contact4, contact5;
	/// <summary>
	/// Time.time stamps of the first trigger contact with each set, which time the ManagePlanks
	/// delays, and of each successful click.
	/// </summary>
	float contact1time, contact2time, contact3time, contact4time, contact5time,
		plank1hittime, plank2hittime, plank3hittime, plank4hittime, plank5hittime;
	/// <summary>
	/// gapwaypoints needs six entries, because index 5 is the target after all stages;
	/// woodwaypoints and taps need five each, one per stage.
	/// </summary>
	public GameObject[] gapwaypoints;
	public GameObject[] woodwaypoints;
	public GameObject[] taps;

	public Texture tex, tex2;
	public AudioClip whoosh, impact, boneimpact, slowmotion;

	//Wood fall sounds;
	WoodFall script;

	Vector2 click;
	Ray ray;
	RaycastHit hit;
	public GameObject woodfall1sound, woodfall2sound, woodfall3sound, woodfall4sound, 
		woodfall5sound,light1,light2;
	
	/// <summary>
	/// FindGameObjectsWithTag returns only active objects, so planks inactive at Awake are never
	/// tracked.
	/// </summary>
	void Awake()
	{
		plank1 = GameObject.FindGameObjectsWithTag ("Plank1");
		plank2 = GameObject.FindGameObjectsWithTag ("Plank2");
		plank3 = GameObject.FindGameObjectsWithTag ("Plank3");
		plank4 = GameObject.FindGameObjectsWithTag ("Plank4");
		plank5 = GameObject.FindGameObjectsWithTag ("Plank5");
	}

	void Start()
	{
		Time.timeScale = 1f;
		charcontroller = GetComponent<CharacterController>();


		verticalvelocity=-5.0f;

		rotationspeed = 10.0f;
		updownrange = 0.0f;
		playerspeed = 1.0f;

		plank1contact = false;
		plank2contact = false;
		plank3contact = false;
		plank4contact = false;
		plank5contact = false;

		contact1 = false;
		contact2 = false;
		contact3 = false;
		contact4 = false;
		contact5 = false;

		plank1hit = false;
		plank2hit = false;
		plank3hit = false;
		plank4hit = false;
		plank5hit = false;

		slowmo = false;
		landonwood = false;
		playerhurt = false;
		opacity = 0.0f;
		landed = false;

		// Physics.gravity is global to the scene; Move reads its y only while airborne and not in
		// slow motion.
		Physics.gravity = new Vector3 (0.0f, -2.5f, 0.0f);

		// Tap prompts start hidden; SetFlags shows taps[n] on entering slow motion and HitTest
		// hides it after a correct click.
		foreach (GameObject tap in taps)
		{
			tap.SetActive(false);
		}
	}
	
	// Update is called once per frame
	void Update()
	{
		// Move runs before SetFlags, so each frame moves with the stage state left by the previous
		// frame; once FinalLanding sets landed, both stop while OnGUI keeps drawing.
		if (!landed)
		{
			Move();
		}

		if (!landed)
		{
			SetFlags ();
			ManagePlanks ();
		}
	}
	
	/// <summary>
	/// opacity changes only on Repaint because OnGUI runs several times per frame. After landing,
	/// tex2 fades in at about 1 per second (from 0.25 that takes about 0.75 s), then animcam is set
	/// on every call; when hurt, tex fades out from 0.25 at 0.25 per second, about one second.
	/// </summary>
	void OnGUI()
	{
		if (landed)
		{
			if (opacity < 1.0f)
			{
				if (Event.current.type == EventType.Repaint)
					opacity += Time.deltaTime;
				col = GUI.color;
				col.a = opacity;
				GUI.color = col;
			}

			GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), tex2, ScaleMode.StretchToFill);
			
			if (opacity >= 1.0f)
			{
				DestroyScript.animcam = true;
			}
		}
		else if (playerhurt)
		{
			if (Event.current.type == EventType.Repaint)
				opacity -= 0.25f * Time.deltaTime;
			col = GUI.color;
			col.a = opacity;
			GUI.color = col;

			GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), tex, ScaleMode.StretchToFill);
			
			if (opacity <= 0.0f)
			{
				playerhurt = false;
			}
		}
	}

	/// <summary>
	/// Grounded zeroes vertical speed, and slow motion holds it fixed (at -2.5 once entered).
	/// Otherwise it accelerates at half of Physics.gravity.y, so with -9.8 it gains -4.9 per
	/// second; all three axes are per-second values scaled by deltaTime.
	/// </summary>
	void Move()
	{
		DetermineHorizontalMovement ();

		if (charcontroller.isGrounded)
		{
			verticalvelocity = 0;
		}
		else if (!slowmo)
		{
			verticalvelocity = verticalvelocity + (Physics.gravity.y * 0.5f) * Time.deltaTime;
		}

		charcontroller.Move( new Vector3(sidemovement, verticalvelocity, forwardmovement) * Time.deltaTime );
	}

	/// <summary>
	/// Only the first unpassed stage is handled, and the five branches differ only by index. Within
	/// 2 units of the gap waypoint, slow motion starts once: speed is saved, set to -2.5 with
	/// gravity -2.5, and the prompt is shown. Below the wood waypoint's y, the stage is marked
	/// passed and speed is restored. Collisions with that plank set are turned off so the player
	/// falls through, and a whoosh plays only if the plank was not clicked.
	/// </summary>
	void SetFlags()
	{
		if (!plank1contact)
		{
			if (Vector3.Distance (transform.position, gapwaypoints[0].transform.position) <= 2.0f)
			{
				if (!slowmo && !landonwood)
				{
					slowmo = true;

					//Entering slow motion
					gravity = verticalvelocity;
					verticalvelocity = -2.5f;
					Physics.gravity = new Vector3(0.0f, -2.5f, 0.0f);
					audio.PlayOneShot(slowmotion);
					taps[0].SetActive(true);
				}
			}
			else
			{
				//Exiting slow motion
				slowmo = false;
				// Runs every frame the player is outside the radius, before and after the
				// waypoint, so gravity is set to -9.8 repeatedly.
				Physics.gravity = new Vector3(0.0f, -9.8f, 0.0f);
			}

			if (transform.position.y < (woodwaypoints[0].transform.position.y))
			{
				plank1contact = true;

				//Back to normal gravity
				slowmo = false;
				Physics.gravity = new Vector3(0.0f, -9.8f, 0.0f);
				// If no slow motion or click ever set gravity, this restores whatever the previous
				// stage left, or 0 at first.
				verticalvelocity = 	gravity;

				landonwood = false;

				foreach(GameObject plank in plank1)
				{
					// Ignoring collisions between the player and each plank of this set lets the
					// player drop through the set after passing it.
					Physics.IgnoreCollision( plank.collider, this.collider );
				}

				if (!plank1hit)
				{
					audio.PlayOneShot(whoosh);
				}
			}
		}
		else if (!plank2contact)
		{
			//Find distance to wood plank
			if (Vector3.Distance (transform.position, gapwaypoints[1].transform.position) <= 2.0f)
			{
				if (!slowmo && !landonwood)
				{
					slowmo = true;

					//Entering slow motion
					gravity = verticalvelocity;
					verticalvelocity = -2.5f;
					Physics.gravity = new Vector3(0.0f, -2.5f, 0.0f);
					audio.PlayOneShot(slowmotion);
					taps[1].SetActive(true);
				}
			}
			else
			{
				//Exiting slow motion
				slowmo = false;
				Physics.gravity = new Vector3(0.0f, -9.8f, 0.0f);
			}

			if (transform.position.y < (woodwaypoints[1].transform.position.y))
			{
				plank2contact = true;

				//Back to normal gravity
				slowmo = false;
				Physics.gravity = new Vector3(0.0f, -9.8f, 0.0f);
				verticalvelocity = 	gravity;

				landonwood = false;

				foreach(GameObject plank in plank2)
				{
					Physics.IgnoreCollision( plank.collider, this.collider );
				}

				if (!plank2hit)
				{
					audio.PlayOneShot(whoosh);
				}
			}
		}
		else if (!plank3contact)
		{
			//Find distance to wood plank
			if (Vector3.Distance (transform.position, gapwaypoints[2].transform.position) <= 2.0f)
			{
				if (!slowmo && !landonwood)
				{
					slowmo = true;

					//Entering slow motion
					gravity = verticalvelocity;
					verticalvelocity = -2.5f;
					Physics.gravity = new Vector3(0.0f, -2.5f, 0.0f);
					audio.PlayOneShot(slowmotion);
					taps[2].SetActive(true);
				}
			}
			else
			{
				//Exiting slow motion
				slowmo = false;
				Physics.gravity = new Vector3(0.0f, -9.8f, 0.0f);
			}

			if (transform.position.y < (woodwaypoints[2].transform.position.y))
			{
				plank3contact = true;

				//Back to normal gravity
				slowmo = false;
				Physics.gravity = new Vector3(0.0f, -9.8f, 0.0f);
				verticalvelocity = 	gravity;

				landonwood = false;

				foreach(GameObject plank in plank3)
				{
					Physics.IgnoreCollision( plank.collider, this.collider );
				}

				if (!plank3hit)
				{
					audio.PlayOneShot(whoosh);
				}
			}
		}
		else if (!plank4contact)
		{
			//Find distance to wood plank
			if (Vector3.Distance (transform.position, gapwaypoints[3].transform.position) <= 2.0f)
			{
				if (!slowmo && !landonwood)
				{
					slowmo = true;

					//Entering slow motion
					gravity = verticalvelocity;
					verticalvelocity = -2.5f;
					Physics.gravity = new Vector3(0.0f, -2.5f, 0.0f);
					audio.PlayOneShot(slowmotion);
					taps[3].SetActive(true);
				}
			}
			else
			{
				//Exiting slow motion
				slowmo = false;
				Physics.gravity = new Vector3(0.0f, -9.8f, 0.0f);
			}

			if (transform.position.y < (woodwaypoints[3].transform.position.y))
			{
				plank4contact = true;

				//Back to normal gravity
				slowmo = false;
				Physics.gravity = new Vector3(0.0f, -9.8f, 0.0f);
				verticalvelocity = 	gravity;

				landonwood = false;

				foreach(GameObject plank in plank4)
				{
					Physics.IgnoreCollision( plank.collider, this.collider );
				}

				if (!plank4hit)
				{
					audio.PlayOneShot(whoosh);
				}
			}
		}
		else if (!plank5contact)
		{
			//Find distance to wood plank
			if (Vector3.Distance (transform.position, gapwaypoints[4].transform.position) <= 2.0f)
			{
				if (!slowmo && !landonwood)
				{
					slowmo = true;

					//Entering slow motion
					gravity = verticalvelocity;
					verticalvelocity = -2.5f;
					Physics.gravity = new Vector3(0.0f, -2.5f, 0.0f);
					audio.PlayOneShot(slowmotion);
					taps[4].SetActive(true);
				}
			}
			else
			{
				//Exiting slow motion
				slowmo = false;
				Physics.gravity = new Vector3(0.0f, -9.8f, 0.0f);
			}

			if (transform.position.y < (woodwaypoints[4].transform.position.y))
			{
				plank5contact = true;

				//Back to normal gravity
				slowmo = false;
				Physics.gravity = new Vector3(0.0f, -9.8f, 0.0f);
				verticalvelocity = 	gravity;
				
				landonwood = false;

				foreach(GameObject plank in plank5)
				{
					Physics.IgnoreCollision( plank.collider, this.collider );
				}

				if (!plank5hit)
				{
					audio.PlayOneShot(whoosh);
				}
			}
		}
	}

	/// <summary>
	/// Targets the wood waypoint after a click, otherwise the gap waypoint; once all five stages
	/// pass, it targets gapwaypoints[5]. Clicks are polled only during slow motion.
	/// </summary>
	void DetermineHorizontalMovement()
	{
	
		if (!plank1contact)
		{
			if (slowmo)
				HitTest ("Plank1");
			
			if (landonwood)
				DetermineSpeed (woodwaypoints [0].transform.position, transform.position);
			else
				DetermineSpeed (gapwaypoints [0].transform.position, transform.position);
		}
		else if (!plank2contact)
		{
			if (slowmo)
				HitTest ("Plank2");
			
			if (landonwood)
				DetermineSpeed (woodwaypoints [1].transform.position, transform.position);
			else
				DetermineSpeed (gapwaypoints [1].transform.position, transform.position);
		}
		else if (!plank3contact)
		{
			if (slowmo)
				HitTest ("Plank3");
			
			if (landonwood)
				DetermineSpeed (woodwaypoints [2].transform.position, transform.position);
			else
				DetermineSpeed (gapwaypoints [2].transform.position, transform.position);
		}
		else if (!plank4contact)
		{
			if (slowmo)
				HitTest ("Plank4");
			
			if (landonwood)
				DetermineSpeed (woodwaypoints [3].transform.position, transform.position);
			else
				DetermineSpeed (gapwaypoints [3].transform.position, transform.position);
		}
		else if (!plank5contact)
		{

			if (slowmo)
				HitTest ("Plank5");
			
			if (landonwood)
				DetermineSpeed (woodwaypoints [4].transform.position, transform.position);
			else
				DetermineSpeed (gapwaypoints [4].transform.position, transform.position);
		}
		else
			DetermineSpeed (gapwaypoints [5].transform.position, transform.position);
	}

	/// <summary>
	/// GetMouseButtonDown is true only on the press frame, and the landonwood guard ignores clicks
	/// after a landing until the stage passes. The first hit on each plank is recorded with its
	/// time and hides the prompt. Any hit whose tag equals name switches to landing: slow motion
	/// off, speed 0, gravity -9.8, and -4.9 saved for the stage exit.
	/// </summary>
	void HitTest(string name)
	{
		if (Input.GetMouseButtonDown(0) && !landonwood)
		{
			click = Input.mousePosition;
			ray = Camera.main.ScreenPointToRay(click);
			
			if (Physics.Raycast(ray, out hit))
			{
				if(name == "Plank1" && hit.collider.tag == "Plank1")
				{
					if (!plank1hit)
					{
						plank1hit = true;
						plank1hittime = Time.time;
						taps[0].SetActive(false);

					}
				}
				else if(name == "Plank2" && hit.collider.tag == "Plank2")
				{
					if (!plank2hit)
					{
						plank2hit = true;
						plank2hittime = Time.time;
						taps[1].SetActive(false);
						
					}
				}
				else if(name == "Plank3" && hit.collider.tag == "Plank3")
				{
					if (!plank3hit)
					{
						plank3hit = true;
						plank3hittime = Time.time;
						taps[2].SetActive(false);
						
					}
				}
				else if(name == "Plank4" && hit.collider.tag == "Plank4")
				{
					if (!plank4hit)
					{
						plank4hit = true;
						plank4hittime = Time.time;
						taps[3].SetActive(false);
						
					}
				}
				else if(name == "Plank5" && hit.collider.tag == "Plank5" && !plank5hit)
				{
					plank5hit = true;
					plank5hittime = Time.time;
					taps[4].SetActive(false);
				}

				if (hit.collider.tag == name)
				{
					landonwood = true;
					slowmo = false;
					
					verticalvelocity = 0.0f;
					
					Physics.gravity = new Vector3(0.0f, -9.8f, 0.0f);

					gravity = Physics.gravity.y * 0.5f;
				}
			}
		}
	}

	/// <summary>
	/// For each set the player touched: after 0.5 s its rigidbodies become non-kinematic so physics
	/// moves them, and after 2 s the player stops colliding with them and they move to the Ignore
	/// Raycast layer so later clicks pass through. Both steps repeat every frame after their
	/// threshold.
	/// </summary>
	void ManagePlanks()
	{
		if (contact1)
		{
			if (Time.time - contact1time > 0.5f)
			{
				foreach(GameObject plank in plank1)
				{
					plank.rigidbody.isKinematic = false;
				}
			}
		}
		if (contact2)
		{
			if (Time.time - contact2time > 0.5f)
			{
				foreach(GameObject plank in plank2)
				{
					plank.rigidbody.isKinematic = false;
				}
			}
		}
		if (contact3)
		{
			if (Time.time - contact3time > 0.5f)
			{
				foreach(GameObject plank in plank3)
				{
					plank.rigidbody.isKinematic = false;
				}
			}
		}
		if (contact4)
		{
			if (Time.time - contact4time > 0.5f)
			{
				foreach(GameObject plank in plank4)
				{
					plank.rigidbody.isKinematic = false;
				}
			}
		}
		if (contact5)
		{
			if (Time.time - contact5time > 0.5f)
			{
				foreach(GameObject plank in plank5)
				{
					plank.rigidbody.isKinematic = false;
				}
			}
		}

		if( contact1 )
		{
			if (Time.time - contact1time > 2.0f)
			{
				foreach(GameObject plank in plank1)
				{
					Physics.IgnoreCollision(plank.collider, this.collider);
					plank.layer = LayerMask.NameToLayer ("Ignore Raycast");
				}
			}
		}
		if( contact2 )
		{
			if (Time.time - contact2time > 2.0f)
			{
				foreach(GameObject plank in plank2)
				{
					Physics.IgnoreCollision(plank.collider, this.collider);
					plank.layer = LayerMask.NameToLayer ("Ignore Raycast");
				}
			}
		}
		if( contact3 )
		{
			if (Time.time - contact3time > 2.0f)
			{
				foreach(GameObject plank in plank3)
				{
					Physics.IgnoreCollision(plank.collider, this.collider);
					plank.layer = LayerMask.NameToLayer ("Ignore Raycast");
				}
			}
		}
		if( contact4 )
		{
			if (Time.time - contact4time > 2.0f)
			{
				foreach(GameObject plank in plank4)
				{
					Physics.IgnoreCollision(plank.collider, this.collider);
					plank.layer = LayerMask.NameToLayer ("Ignore Raycast");
				}
			}
		}
		if( contact5 )
		{
			if (Time.time - contact5time > 2.0f)
			{
				foreach(GameObject plank in plank5)
				{
					Physics.IgnoreCollision(plank.collider, this.collider);
					plank.layer = LayerMask.NameToLayer ("Ignore Raycast");
				}
			}
		}
	}

	/// <summary>
	/// Each axis is divided by the Manhattan distance |x|+|z|. For example, xdiff 3 and zdiff 1 at
	/// speed 1 give side 0.75 and forward 0.25. An axis within 0.5 is zeroed but still counts in
	/// the divisor: xdiff 0.4 and zdiff 2 give side 0 and forward 2/2.4, about 0.83.
	/// </summary>
	void DetermineSpeed(Vector3 dest, Vector3 source)
	{
		xdiff = dest.x - source.x;
		zdiff = dest.z - source.z;
		
		if (Mathf.Abs (xdiff) < 0.5f)
			sidemovement = 0f;
		else
			sidemovement = ( (xdiff) * playerspeed) / (Mathf.Abs (xdiff) + Mathf.Abs (zdiff));

		if (Mathf.Abs (zdiff) < 0.5f)
			forwardmovement = 0f;
		else
			forwardmovement = ( (zdiff) * playerspeed) / (Mathf.Abs (xdiff) + Mathf.Abs (zdiff));
	}

	//Wood Landings
	void OnTriggerEnter(Collider collider)
	{
		if (collider.tag == "Plank1")
		{
			if (!contact1)
			{
				contact1 = true;
				contact1time = Time.time;
				playerhurt = true;
				opacity = 0.25f;

				AudioInventoryObj.playerhurt = true;

				if( plank1hit )
				{
					DestroyScript.playerhealth -= 0.01f;
					audio.PlayOneShot(impact);
					script = woodfall1sound.GetComponent<WoodFall>();
					script.hittime = Time.time;
				}
				else
				{
					DestroyScript.playerhealth -= 0.2f;
				}
			}
		}
		else if (collider.tag == "Plank2")
		{
			if (!contact2)
			{
				contact2 = true;
				contact2time = Time.time;
				playerhurt = true;
				opacity = 0.25f;

				AudioInventoryObj.playerhurt = true;
				if (plank2hit)
				{
					DestroyScript.playerhealth -= 0.01f;
					audio.PlayOneShot(impact);
					script = woodfall2sound.GetComponent<WoodFall>();
					script.hittime = Time.time;
				}
				else
				{
					DestroyScript.playerhealth -= 0.2f;
				}
			}
		}
		else if (collider.tag == "Plank3")
		{
			if (!contact3)
			{
				contact3 = true;
				contact3time = Time.time;
				playerhurt = true;
				opacity = 0.25f;

				AudioInventoryObj.playerhurt = true;
				if (plank3hit)
				{
					DestroyScript.playerhealth -= 0.01f;
					audio.PlayOneShot(impact);
					script = woodfall3sound.GetComponent<WoodFall>();
					script.hittime = Time.time;
				}
				else
				{
					DestroyScript.playerhealth -= 0.2f;
				}
			}
		}
		else if (collider.tag == "Plank4")
		{
			if (!contact4)
			{
				contact4 = true;
				contact4time = Time.time;
				playerhurt = true;
				opacity = 0.25f;

				AudioInventoryObj.playerhurt = true;
				if (plank4hit)
				{
					DestroyScript.playerhealth -= 0.01f;
					audio.PlayOneShot(impact);
					script = woodfall4sound.GetComponent<WoodFall>();
					script.hittime = Time.time;
				}
				else
				{
					DestroyScript.playerhealth -= 0.2f;
				}
			}
		}
		else if (collider.tag == "Plank5")
		{
			if (!contact5)
			{
				contact5 = true;
				contact5time = Time.time;
				playerhurt = true;
				opacity = 0.25f;

				AudioInventoryObj.playerhurt = true;

				// Only the fifth set turns off the two light objects.
				light1.SetActive(false);
				light2.SetActive(false);

				if (plank5hit)
				{
					DestroyScript.playerhealth -= 0.01f;
					audio.PlayOneShot(impact);
					script = woodfall5sound.GetComponent<WoodFall>();
					script.hittime = Time.time;
				}
				else
				{
					DestroyScript.playerhealth -= 0.2f;
				}
			}
		}

		// Checked apart from the plank tags: touching an object with either name ends the fall.
		if (collider.name == "plane_bones" || collider.name == "Module21A(Clone)")
		{
			FinalLanding();
		}
	}

	/// <summary>
	/// Public, so it can also be called from elsewhere. Setting landed stops all movement and stage
	/// logic and switches OnGUI to the fade, which starts from the current opacity because it is
	/// not reset. Every tracked plank is deactivated.
	/// </summary>
	public void FinalLanding()
	{
		if(Debug.isDebugBuild)
			Debug.Log ("Final Landing");

		landed = true;
		audio.PlayOneShot(boneimpact);
		AudioInventoryObj.playerhurt = true;

		//Disable all planks
		foreach(GameObject plank in plank1)
		{
			plank.SetActive(false);
		}
		foreach(GameObject plank in plank2)
		{
			plank.SetActive(false);
		}
		foreach(GameObject plank in plank3)
		{
			plank.SetActive(false);
		}
		foreach(GameObject plank in plank4)
		{
			plank.SetActive(false);
		}
		foreach(GameObject plank in plank5)
		{
			plank.SetActive(false);
		}
	}
}
