/*
 * Moves a falling character through four plank stages in order, each with a gap waypoint and a
 * wood waypoint. Update steers the CharacterController toward the current stage's gap waypoint, or
 * its wood waypoint once the player has clicked that stage's planks, and applies reduced gravity.
 * FixedUpdate slows time to a quarter near the gap waypoint and completes the stage when the
 * character drops below the wood waypoint's height. Entering a trigger named "plane_bones" starts
 * fading in a full-screen texture. The stage flags plank1contact to plank4contact, slowmo and
 * landonwood are shared between both paths.
 */
using UnityEngine;

public class FreeFall : MonoBehaviour {
    private CharacterController charcontroller;
    private float verticalvelocity;
    /// <summary>
    /// Filled in Start by tag; array N holds the planks of stage N.
    /// </summary>
    private GameObject[] plank1;
    private GameObject[] plank2;
    private GameObject[] plank3;
    private GameObject[] plank4;
    private float horizontalrotationaxis;
    private float verticalrotationaxis;
    private float rotationspeed;
    private float updownrange;
    private float forwardmovement;
    private float sidemovement;
    private float playerspeed;
    private float xdiff;
    private float zdiff;
    private Vector3 eulr;
    private float gravity;
    private Color col;
    private float opacity;
    private bool plank1contact;
    private bool plank2contact;
    private bool plank3contact;
    private bool plank4contact;
    private bool slowmo;
    private bool landonwood;
    /// <summary>
    /// Both waypoint arrays need at least four entries; index k belongs to stage k+1.
    /// </summary>
    public GameObject[] gapwaypoints;
    public GameObject[] woodwaypoints;
    public Texture tex;
    private bool landed;
    private Vector2 click;
    private Ray ray;
    private RaycastHit hit;
    
	// Use this for initialization
	void Start () {
        // Time.timeScale is global, so it is reset here in case it was left slowed.
        Time.timeScale = 1.0f;
        charcontroller = GetComponent<CharacterController>();
        verticalvelocity = -5;
        rotationspeed = 10;
        updownrange = 0;
        playerspeed = 5;
        plank1 = GameObject.FindGameObjectsWithTag("Plank1");
        plank2 = GameObject.FindGameObjectsWithTag("Plank2");
        plank3 = GameObject.FindGameObjectsWithTag("Plank3");
        plank4 = GameObject.FindGameObjectsWithTag("Plank4");
        plank1contact = false;
        plank2contact = false;
        plank3contact = false;
        plank4contact = false;
        slowmo = false;
        landonwood = false;
        opacity = 0;
        landed = false;
        // Physics.gravity is global, so this weaker value also acts on the plank rigidbodies once
        // they become non-kinematic.
        Physics.gravity = new Vector3(0, -2.5f, 0);
	}
	
	// Update is called once per frame
	void Update () {
        Move();      
	}
    void FixedUpdate()
    {
        SetFlags();
    }
    void OnGUI()
    {
        if (landed)
        {
            if (opacity < 1.0f)
            {
                opacity += 0.005f;
                col = GUI.color;
                col.a = opacity;
                GUI.color = col;
            }
            GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), tex, ScaleMode.StretchToFill, true, 0);
        }
    }
    void Move()
    {
        DetermineHorizontalMovement();
        // While airborne, vertical speed grows by half of gravity per second, so -1.25 units/s²
        // here; from the initial -5, two seconds of falling gives -7.5.
        if (charcontroller.isGrounded)
        {
            verticalvelocity = 0.0f;
        }
        else
        {
            verticalvelocity += Physics.gravity.y * 0.5f * Time.deltaTime;
            
        }
        // Scaling by deltaTime also scales by timeScale, so slow motion cuts movement to a
        // quarter.
        charcontroller.Move((new Vector3(sidemovement, verticalvelocity, forwardmovement)) * Time.deltaTime);
    }
    /// <summary>
    /// Only the first stage whose contact flag is still false is checked, so stages finish strictly
    /// in order.
    /// </summary>
    void SetFlags()
    {
        if (!plank1contact)
        {
            // Within 3 units of the gap waypoint, slow motion starts once, but not after the
            // planks were picked; outside that radius normal time is restored.
            if(Vector3.Distance(transform.position, gapwaypoints[0].transform.position) <= 3)
            {
                if (!slowmo && !landonwood)
                {
                    slowmo = true;
                    Time.timeScale = 0.25f;
                }
            }
            else
            {
                slowmo = false;
                Time.timeScale = 1.0f;
            }
            // Falling below the wood waypoint's height completes the stage whichever way the
            // character got there, and clears slowmo and landonwood for the next stage.
            if(transform.position.y < woodwaypoints[0].transform.position.y)
            {
                plank1contact = true;
                slowmo = false;
                Time.timeScale = 1.0f;
                landonwood = false;
            }
        }
        else if (!plank2contact)
        {
            if (Vector3.Distance(transform.position, gapwaypoints[1].transform.position) <= 3)
            {
                if (!slowmo && !landonwood)
                {
                    slowmo = true;
                    Time.timeScale = 0.25f;
                    // Entering stage 2's slow zone turns off collisions and colliders on every
                    // stage 1 plank.
                    foreach (GameObject obj in plank1)
                    {
                        obj.rigidbody.detectCollisions = false;
                        obj.collider.enabled = false;
                    }
                }
            }
            else
            {
                slowmo = false;
                Time.timeScale = 1.0f;
            }
            if (transform.position.y < woodwaypoints[1].transform.position.y)
            {
                plank2contact = true;
                slowmo = false;
                Time.timeScale = 1.0f;
                landonwood = false;
            }
        }
        else if (!plank3contact)
        {
            if (Vector3.Distance(transform.position, gapwaypoints[2].transform.position) <= 3)
            {
                if (!slowmo && !landonwood)
                {
                    slowmo = true;
                    Time.timeScale = 0.25f;
                    foreach (GameObject obj in plank2)
                    {
                        obj.rigidbody.detectCollisions = false;
                        obj.collider.enabled = false;
                    }
                }
            }
            else
            {
                slowmo = false;
                Time.timeScale = 1.0f;
            }
            if (transform.position.y < woodwaypoints[2].transform.position.y)
            {
                plank3contact = true;
                slowmo = false;
                Time.timeScale = 1.0f;
                landonwood = false;
            }
        }
        else if (!plank4contact)
        {
            if (Vector3.Distance(transform.position, gapwaypoints[3].transform.position) <= 3)
            {
                if (!slowmo && !landonwood)
                {
                    slowmo = true;
                    Time.timeScale = 0.25f;
                    foreach (GameObject obj in plank3)
                    {
                        obj.rigidbody.detectCollisions = false;
                        obj.collider.enabled = false;
                    }
                }
            }
            else
            {
                slowmo = false;
                Time.timeScale = 1.0f;
            }
            if (transform.position.y < woodwaypoints[3].transform.position.y)
            {
                plank4contact = true;
                slowmo = false;
                Time.timeScale = 1.0f;
                landonwood = false;
            }
        }
    }
    void DetermineHorizontalMovement()
    {
        // HitTest is only consulted while slow motion is active, and landonwood chooses which
        // waypoint of the current stage to steer toward.
        if (!plank1contact)
        {
            if (slowmo)
            {
                HitTest("Plank1");
            }
            if (landonwood)
                DetermineSpeed(woodwaypoints[0].transform.position, transform.position);
            else
            {
                DetermineSpeed(gapwaypoints[0].transform.position, transform.position);
            }
        }
        else if (!plank2contact)
        {
            if (slowmo)
            {
                HitTest("Plank2");
            }
            if (landonwood)
                DetermineSpeed(woodwaypoints[1].transform.position, transform.position);
            else
            {
                DetermineSpeed(gapwaypoints[1].transform.position, transform.position);
            }
        }
        else if (!plank3contact)
        {
            if (slowmo)
            {
                HitTest("Plank3");
            }
            if (landonwood)
                DetermineSpeed(woodwaypoints[2].transform.position, transform.position);
            else
            {
                DetermineSpeed(gapwaypoints[2].transform.position, transform.position);
            }
        }
        else if (!plank4contact)
        {
            if (slowmo)
            {
                HitTest("Plank4");
            }
            if (landonwood)
                DetermineSpeed(woodwaypoints[3].transform.position, transform.position);
            else
            {
                DetermineSpeed(gapwaypoints[3].transform.position, transform.position);
            }
        }
    }
    void HitTest(string name)
    {
        // The name passed is the current stage's tag. A hit on that tag sets landonwood, so
        // steering switches to the wood waypoint and SetFlags won't restart slow motion. A hit on
        // any plank tag, even another stage's, makes that whole group non-kinematic and restores
        // normal time.
        if (Input.GetMouseButtonDown(0))
        {
            click = Input.mousePosition;
            ray = Camera.main.ScreenPointToRay(click);
            if (Physics.Raycast(ray, out hit))
            {
                if (hit.collider.tag == name)
                {
                    landonwood = true;
                    Time.timeScale = 1.0f;
                }
                if (hit.collider.tag == "Plank1")
                {
                    foreach (GameObject obj in plank1)
                    {
                        obj.rigidbody.isKinematic = false;
                    }
                    if (Time.timeScale != 1.0f)
                    {
                        Time.timeScale = 1.0f;
                    }
                }
                else if (hit.collider.tag == "Plank2")
                {
                    foreach (GameObject obj in plank2)
                    {
                        obj.rigidbody.isKinematic = false;
                    }
                    if (Time.timeScale != 1.0f)
                    {
                        Time.timeScale = 1.0f;
                    }
                }
                else if (hit.collider.tag == "Plank3")
                {
                    foreach (GameObject obj in plank3)
                    {
                        obj.rigidbody.isKinematic = false;
                    }
                    if (Time.timeScale != 1.0f)
                    {
                        Time.timeScale = 1.0f;
                    }
                }
                else if (hit.collider.tag == "Plank4")
                {
                    foreach (GameObject obj in plank4)
                    {
                        obj.rigidbody.isKinematic = false;
                    }
                    if (Time.timeScale != 1.0f)
                    {
                        Time.timeScale = 1.0f;
                    }
                }
            }
        }
        
    }
    /// <summary>
    /// Speed is split between x and z in proportion to each distance, so |side| + |forward| equals
    /// playerspeed. For example, xdiff 3 and zdiff 1 give side 3.75 and forward 1.25. An axis under
    /// 0.5 is zeroed but still counts in the divisor, so xdiff 0.4 and zdiff 4 give forward 5·4/4.4
    /// ≈ 4.55.
    /// </summary>
    void DetermineSpeed(Vector3 dest, Vector3 source)
    {
        xdiff = dest.x - source.x;
        zdiff = dest.z - source.z;
        if (Mathf.Abs(xdiff) < 0.5f)
            sidemovement = 0.0f;
        else
            sidemovement = (xdiff * playerspeed) / (Mathf.Abs(xdiff) + Mathf.Abs(zdiff));
        if (Mathf.Abs(zdiff) < 0.5f)
            forwardmovement = 0.0f;
        else
            forwardmovement = (zdiff * playerspeed) / (Mathf.Abs(xdiff) + Mathf.Abs(zdiff));
    }
    void OnTriggerEnter(Collider collider)
    {
        // Setting landed makes OnGUI draw tex and raise its alpha by 0.005 per OnGUI call,
        // reaching full opacity after 200 calls.
        if (collider.name == "plane_bones")
        {
            landed = true;
        }
    }
}
