/*
 * Drives a click-based camera walk over a lava path. Left and right arrow textures turn the lava
 * camera by 90 degrees, and the forward arrow moves it to the next waypoint. A forward click fails
 * when the camera is 45 degrees or more off that waypoint's stored heading, or when no waypoint is
 * left. The camera then makes a fake trip that hurts the player and comes back. Update captures
 * clicks and toggles the arrows, and FixedUpdate acts on them only while the camera shake is at or
 * below zero. Arriving at waypoint index 14 ends the walk; health dropping to 0.05 or below on a
 * fake trip aborts it.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Lava path camera movements and traversal
/// </summary>
public class LavaPathCameraTraversal : MonoBehaviour {

    public GameObject[] lavawaypoints;
    public GameObject inventory;
    public GameObject inventorypopup;
    float initialrotation;
    float finalrotation;
    /// <summary>
    /// Expected camera yaw at each waypoint, indexed like lavawaypoints and read with currentindex.
    /// </summary>
    public float[] waypointinitial;    
    public GameObject lavacam;
    public GameObject lavacampos;
    public GameObject faketravelpoint;
    public PuzzleElementController puzzleController;
	public GameObject lavaParticle;
	public GameObject larrow, rarrow, farrow;
	public GameObject fp, fpreset, fpbackreset;
	public CameraShake cs;
    /// <summary>
    /// Index of the waypoint the camera stands at; the target is always currentindex + 1.
    /// </summary>
    int currentindex;
    /// <summary>
    /// True during a 90-degree turn; it blocks traversal and new turns until the turn snaps to its
    /// target.
    /// </summary>
    public bool rot;
    public bool travelling;
    public bool rotleft;
    public bool rotright;
    /// <summary>
    /// True once a fake trip has reached faketravelpoint and the camera is heading back to
    /// initialpos.
    /// </summary>
    public bool reachedfake;
    public bool falsetravel;
    /// <summary>
    /// Keeps the OnGUI hurt overlay drawing until its opacity fades to zero.
    /// </summary>
    public bool playerhurt;
    Vector3 direction;
    float travelspeed;
    float rotspeed;
    float rotuplim;
    float rotlowlim;
    Vector3 velocity;
    Vector3 currentpos;
    Vector3 currentrot;
    string mode;
    Vector3 initialpos;
    Vector3 destination;
    float opacity;
	public Texture2D tex;
	public GameObject compassneedle;
	public AudioSource asrc;
	/// <summary>
	/// Needle yaw at the last needle sound, so the sound plays only after a real change.
	/// </summary>
	float lookrot;
	Color col;
	/// <summary>
	/// Raised in Update and cleared at the end of FixedUpdate, so a click is kept until the physics
	/// step reads it.
	/// </summary>
	bool mouseclicked;
	
	/// <summary>
	/// Enabling restarts the walk from waypoint 0 with a speed of 10 and a turn rate of 50 degrees
	/// per second.
	/// </summary>
	void OnEnable() {
		currentindex = 0;
        travelspeed = 10.0f;
        rotspeed = 50.0f;
        rot = false;
        playerhurt = false;
        opacity = 0.0f;
		lookrot = compassneedle.transform.localEulerAngles.y;
		AmbienceManager.GetInstance().PauseAmbience(false);	
		if(lavaParticle != null) {
			lavaParticle.SetActive(true);
		}
	}
	
	void Update()
	{
		if(Input.GetMouseButtonDown(0)) mouseclicked = true;
		// Arrows are hidden while either inventory panel is open and shown again otherwise.
		if(inventory.activeSelf || inventorypopup.activeSelf)
		{
			if(larrow.activeSelf) 
			{
				larrow.SetActive(false);
			}
			if(rarrow.activeSelf) 
			{
				rarrow.SetActive(false);
			}
			if(farrow.activeSelf) 
			{
				farrow.SetActive(false);
			}
		}
		else
		{
			if(!larrow.activeSelf) larrow.SetActive(true);
			if(!rarrow.activeSelf) rarrow.SetActive(true);
			if(!farrow.activeSelf) farrow.SetActive(true);
		}
	}
    
    void FixedUpdate()
    {
		// No turning, travel or click handling happens while the camera shake is still running.
		if(cs.shake_intensity <= 0.0f) {
	        Rotate();
			
	        if (!rot && !inventory.activeSelf && !inventorypopup.activeSelf)
	        {
	            if (currentindex < (lavawaypoints.Length - 1))
	            {
	                // DeltaAngle takes the shortest signed difference, so a yaw of 350 against an
	                // expected 10 gives 20 and allows travel. Against an expected 100 it gives
	                // 110, and a forward click becomes a fake trip.
	                if ((Mathf.Floor(Mathf.Abs(Mathf.DeltaAngle(lavacam.transform.eulerAngles.y, waypointinitial[currentindex])))) < 45.0f)
	                {
	                    Traverse();
	                }
	                else
	                {
	                    if (mouseclicked 
							&& farrow.activeSelf 
							&& farrow.guiTexture.HitTest(Input.mousePosition)) 
						{
	                        falsetravel = true;
	                    }
	                }
	            }
	            else 
				{
	                // With no next waypoint left, a forward click always starts a fake trip.
	                if (mouseclicked 
						&& farrow.activeSelf 
						&& farrow.guiTexture.HitTest(Input.mousePosition)) 
					{
	                    falsetravel = true;
	                }
	            }
				
	            // Once raised, falsetravel keeps FalseTravel running each step until the camera is
	            // back at its start.
	            if (falsetravel) FalseTravel();
	        }
			
	        // Turn requests are only accepted while the camera is neither turning nor moving.
	        if (mouseclicked 
				&& larrow.activeSelf 
				&& larrow.guiTexture.HitTest(Input.mousePosition) 
				&& !rot && !travelling) {
	            rotleft = true;
	        }
	
	        if (mouseclicked 
				&& rarrow.activeSelf 
				&& rarrow.guiTexture.HitTest(Input.mousePosition) 
				&& !rot && !travelling) {
	            rotright = true;
	        }
			
			if(!travelling && FirstPersonView.lavasequence) {
				// The needle aims at the next waypoint, slightly below its own height, then flips
				// 180 degrees so its tip points there.
				compassneedle.transform.LookAt(new Vector3(lavawaypoints[currentindex + 1].transform.position.x, 
					compassneedle.transform.position.y - 0.08f, lavawaypoints[currentindex + 1].transform.position.z));
				compassneedle.transform.Rotate(0.0f, 180.0f, 0.0f);
			}
		}
		
		if(!asrc.isPlaying){
			// The needle sound starts only when the yaw moved more than 3 degrees since the last
			// play and no sound is playing.
			if(Mathf.Abs(lookrot - compassneedle.transform.localEulerAngles.y) > 3.0f) {
				if(asrc.enabled)asrc.Play();
				lookrot = compassneedle.transform.localEulerAngles.y;
			}
		}
		// Cleared here so one click triggers at most one action.
		mouseclicked = false;
    }

    //This function handles the camera rotation logic
    void Rotate()
    {
        // The first call after a turn request sets the target yaw; later calls step toward it.
        if (rotleft && !rot)
        {
            rot = true;
            initialrotation = lavacam.transform.eulerAngles.y;
            finalrotation = initialrotation - 90.0f;

            if (rotlowlim < 0) rotlowlim = 360.0f - Mathf.Abs(rotlowlim);

            // Wraps the target into 0 to 360: a yaw of 30 turned left gives -60, stored as 300.
            if (finalrotation < 0.0f)
            {
                finalrotation = 360.0f - Mathf.Abs(finalrotation);
            }
            else if (finalrotation >= 360.0f)
            {
                finalrotation = finalrotation - 360.0f;
            }
        }
        else if (rotright && !rot)
        {
            rot = true;
            initialrotation = lavacam.transform.eulerAngles.y;
            finalrotation = initialrotation + 90.0f;
            
			rotuplim = waypointinitial[currentindex] + 90.0f;

            if (finalrotation < 0.0f)
            {
                finalrotation = 360.0f - Mathf.Abs(finalrotation);
            }
            else if (finalrotation >= 360.0f)
            {
                finalrotation = finalrotation - 360.0f;
            }
        }
        else if (rot)
        {
            // Steps 50 degrees per second and snaps once within 1 degree, so a turn takes about
            // 1.8 seconds.
            if (rotleft)
            {
                currentrot = lavacam.transform.eulerAngles;
                currentrot.y -= rotspeed * Time.deltaTime;
                lavacam.transform.rotation = Quaternion.Euler(currentrot);
                if (Mathf.Abs(lavacam.transform.eulerAngles.y - finalrotation) < 1.0f)
                {
                    currentrot.y = finalrotation;
                    lavacam.transform.rotation = Quaternion.Euler(currentrot);
                    rot = false;
                    rotleft = false;
                }
            }
            else if (rotright)
            {
                currentrot = lavacam.transform.eulerAngles;
                currentrot.y += rotspeed * Time.deltaTime;
                lavacam.transform.rotation = Quaternion.Euler(currentrot);
                if (Mathf.Abs(lavacam.transform.eulerAngles.y - finalrotation) < 1.0f)
                {
                    currentrot.y = finalrotation;
                    lavacam.transform.rotation = Quaternion.Euler(currentrot);
                    rot = false;
                    rotright = false;
                }
            }
        }
    }

    //This function handles the forward traversal of the camera
    void Traverse()
    {
        if (mouseclicked 
			&& farrow.activeSelf 
			&& farrow.guiTexture.HitTest(Input.mousePosition) && !travelling) 
		{
            direction = lavawaypoints[currentindex + 1].transform.position - lavacam.transform.position;
            // Each component is divided by |x|+|y|+|z|, so the components' absolute values sum to
            // travelspeed. A direction of (3,0,4) gives (4.29,0,5.71), an actual speed near 7.14.
            velocity.x = (direction.x * travelspeed) / (Mathf.Abs(direction.x) + Mathf.Abs(direction.y) + Mathf.Abs(direction.z));
            velocity.y = (direction.y * travelspeed) / (Mathf.Abs(direction.x) + Mathf.Abs(direction.y) + Mathf.Abs(direction.z));
            velocity.z = (direction.z * travelspeed) / (Mathf.Abs(direction.x) + Mathf.Abs(direction.y) + Mathf.Abs(direction.z));
            travelling = true;
        }
        else if (travelling)
        {
            currentpos = lavacam.transform.position;
            currentpos.x += velocity.x * Time.deltaTime;
            currentpos.y += velocity.y * Time.deltaTime;
            currentpos.z += velocity.z * Time.deltaTime;
            lavacam.transform.position = currentpos;
			
            // Arrival is within 1 unit and the camera is not snapped, so any leftover offset
            // carries into the next leg.
            if (Vector3.Distance(lavawaypoints[currentindex + 1].transform.position, lavacam.transform.position) < 1.0f) 
			{
                currentindex = currentindex + 1;
                // The end index is fixed at 14 rather than read from the array. Reaching it moves
                // the player to fpreset, hides the arrows, resumes ambience, solves the puzzle and
                // disables this object.
                if (currentindex >= 14)
                {
                    FirstPersonView.lavasequence = false;
					fp.transform.position = fpreset.transform.position;
					larrow.SetActive(false);
					rarrow.SetActive(false);
					farrow.SetActive(false);
					AmbienceManager.GetInstance().ResumeAmbience(false);	
					if(puzzleController != null) {
						puzzleController.SolvePuzzle();
					}
					if(lavaParticle != null) {
						lavaParticle.SetActive(false);
					}
                    this.gameObject.SetActive(false);
                }
                travelling = false;	
			}
        }
    }

    //This function creates a fake pathway
    void FalseTravel()
    {
        // Three phases share one method: set up the outbound leg, set up the return leg, or move
        // along the current leg.
        if (!travelling && !reachedfake)
        {
            // The start is saved so the return leg can bring the camera back to it.
            initialpos = lavacam.transform.position;
            destination = faketravelpoint.transform.position;
            direction = destination - initialpos;
            velocity.x = (direction.x * travelspeed) / (Mathf.Abs(direction.x) + Mathf.Abs(direction.y) + Mathf.Abs(direction.z));
            velocity.y = (direction.y * travelspeed) / (Mathf.Abs(direction.x) + Mathf.Abs(direction.y) + Mathf.Abs(direction.z));
            velocity.z = (direction.z * travelspeed) / (Mathf.Abs(direction.x) + Mathf.Abs(direction.y) + Mathf.Abs(direction.z));
            travelling = true;
        }
        else if (!travelling && reachedfake)
        {
            direction = initialpos - destination;
            velocity.x = (direction.x * travelspeed) / (Mathf.Abs(direction.x) + Mathf.Abs(direction.y) + Mathf.Abs(direction.z));
            velocity.y = (direction.y * travelspeed) / (Mathf.Abs(direction.x) + Mathf.Abs(direction.y) + Mathf.Abs(direction.z));
            velocity.z = (direction.z * travelspeed) / (Mathf.Abs(direction.x) + Mathf.Abs(direction.y) + Mathf.Abs(direction.z));
            travelling = true;
        }
        else if (travelling)
        {
            currentpos = lavacam.transform.position;
            currentpos.x += velocity.x * Time.deltaTime;
            currentpos.y += velocity.y * Time.deltaTime;
            currentpos.z += velocity.z * Time.deltaTime;
            lavacam.transform.position = currentpos;
			
            // On reaching the fake point, the camera snaps there and the hurt flash starts at 0.75
            // opacity. Health above zero loses 0.1, so 0.12 drops to 0.02 and aborts the walk.
            if (!reachedfake && Vector3.Distance(destination, lavacam.transform.position) < 1.0f) 
			{
				lavacam.transform.position = destination;
				travelling = false;
				reachedfake = true;
				opacity = 0.75f;
				playerhurt = true;
				if(DestroyScript.playerhealth > 0.0f) {
					DestroyScript.playerhealth -= 0.1f;
					AudioInventoryObj.playerhurt = true;
					if(DestroyScript.playerhealth <= 0.05f) {
						// The abort puts the player at fpbackreset and the camera at lavacampos.
						// It also hides the arrows, clears all trip flags and disables this
						// object.
						DestroyScript.playerhealth = 0.0f;
						FirstPersonView.lavasequence = false;
						fp.transform.position = fpbackreset.transform.position;
						fp.transform.rotation = fpbackreset.transform.rotation;
	                    lavacam.transform.localPosition = lavacampos.transform.localPosition;
	                    lavacam.transform.localRotation = lavacampos.transform.localRotation;
						larrow.SetActive(false);
						rarrow.SetActive(false);
						farrow.SetActive(false);
						travelling = false;
						reachedfake = false;
						falsetravel = false;
	                	this.gameObject.SetActive(false);
					}
				}
        	}
            else if (reachedfake && Vector3.Distance(initialpos, lavacam.transform.position) < 1.0f)
            {
                lavacam.transform.position = initialpos;
                travelling = false;
                reachedfake = false;
                falsetravel = false;
            }
        }
    }
	
	void OnGUI () {
		if(playerhurt){
			// OnGUI runs several times per frame, so opacity only drops on Repaint: 0.25 per
			// second fades 0.75 to zero in about 3 seconds.
			if (Event.current.type == EventType.Repaint)
				opacity -= 0.25f * Time.deltaTime;
			col = GUI.color;
			col.a = opacity;
			GUI.color = col;
			GUI.DrawTexture(new Rect(0.0f, 0.0f, Screen.width, Screen.height),tex);
			if(opacity <= 0)playerhurt = false;
		}
	}
}
