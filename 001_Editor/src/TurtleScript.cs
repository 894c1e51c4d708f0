/*
 * Runs a small state machine in which FixedUpdate calls whichever handler the current state
 * installed. While hidden, the turtle counts down rest_regen_time whenever the player is on the
 * beach within gen_radius, then appears at p1 heading for p2. While visible, it walks in timed
 * bursts, or floats after run is set. It hides again on reaching its target, touching SmartWater
 * or being flagged under water.
 */
using UnityEngine;
using System.Collections;

public class TurtleScript : MonoBehaviour {
	
	public CharacterController cc;
	public string anim;
	public GameObject p1,p2;
	public Vector3 target;
	public float speed;
	public bool run;
	public Animation turtle_animation;
	public float gen_radius = 50.0f;
	public float regen_time = 60.0f;
	public float rest_regen_time = 30.0f;
	public float dist2d_from_character;
	public float dist2d_from_target;
	
	private Vector3 direction;
	private float starttime;
	private Quaternion lookrot;
	
	private bool IsFinished = false;

	private delegate void TurtleStateDelegate();
	private TurtleStateDelegate turtle_state_thread;
	public enum Turtle_State {None, Visible, Non_Visible};
	public Turtle_State turtle_state = Turtle_State.None;
	public  bool IsUnderWater = false;
	private float lastAppearTime = 0.0f;

	void Start () 
	{
		InitTurtle();
	}
	
	void InitTurtle()
	{
		anim="Walk";
		speed=0.3f;
		// Starting as if the last appearance were regen_time ago lets the first countdown pass at
		// once.
		lastAppearTime = -regen_time;
		ChangeStatus(Turtle_State.Non_Visible);
	}
	
	void FixedUpdate()
	{
		UpdateTurtleState();
		
	}
	void UpdateTurtleState()
	{
		if(turtle_state_thread != null)
			turtle_state_thread();
	}
	
	/// <summary>
	/// Each branch runs only on a real change, so requesting the current state does nothing.
	/// Entering Visible installs OnUpdateVisibleState and resets both arrival flags.
	/// </summary>
	void ChangeStatus(Turtle_State state)
	{
		if((turtle_state != state) && (state == Turtle_State.Visible)) 
		{
			SetTurtleInitPos();
			IsFinished = false;
			IsUnderWater = false;
			target = p2.transform.position;

			cc.gameObject.SetActive(true);

			turtle_state = Turtle_State.Visible;
			lastAppearTime = Time.realtimeSinceStartup;
			turtle_state_thread = null;
			turtle_state_thread += OnUpdateVisibleState;
		}
		
		if((turtle_state != state) && (state ==Turtle_State.Non_Visible)) 
		{
			turtle_state = Turtle_State.Non_Visible;
			cc.gameObject.SetActive(false);
			turtle_state_thread = null;
			turtle_state_thread += OnUpdateNonVisibleState;
		}
		
		if((turtle_state != state) && (state ==Turtle_State.None)) 
		{
			turtle_state_thread = null;
			cc.gameObject.SetActive(false);
			turtle_state = Turtle_State.None;
		}
	}
	void OnUpdateNonVisibleState()
	{
		if(GlobalController.IsPlayerOnBeach == true)
		{
			dist2d_from_character = GameUtil.GetDistance2D(transform.position, GlobalController.firstPersonController.transform.position);
			
			if(dist2d_from_character < gen_radius)
			{
				if(rest_regen_time > 0.0f)
				{
					// Example: with regen_time 60 and 45 seconds since the last appearance, 15 is
					// left. Once the value turns negative, it is reset to regen_time and the
					// turtle is shown. It is only recomputed while the player is near.
					float t = Time.realtimeSinceStartup - lastAppearTime;
					rest_regen_time = regen_time - t;
				}
				
				if(rest_regen_time < 0.0f)
				{
					rest_regen_time = regen_time;
					StartCoroutine(ShowTurtle());
					return;
				}	
			}
		}
	}
	IEnumerator ShowTurtle()
	{
		// Passing through None first clears the handler and hides the controller, so Visible
		// always sees a change and reinitializes.
		ChangeStatus(Turtle_State.None);
		ChangeStatus(Turtle_State.Visible);
		yield return null;
	}
	void OnUpdateVisibleState()
	{
		if(IsFinished == true)
		{
			ChangeStatus(Turtle_State.Non_Visible);
		}
		if(IsUnderWater == true)
		{
			ChangeStatus(Turtle_State.Non_Visible);
		}
		PlayAnim();
		
		// anim and speed are not restored when the turtle hides, so later appearances keep
		// floating.
		if(run)
		{
			run=false;
			anim="Float";
			speed=3f;
			target = p2.transform.position;
		}
	}
	void SetTurtleInitPos()
	{
		Vector3 pos = p1.transform.position;
		pos.y = Terrain.activeTerrain.SampleHeight (p1.transform.position) + 0.1f;
		cc.transform.position = pos;
	}
	void PlayAnim()
	{
		if(turtle_animation.isPlaying==false)
		{
			turtle_animation.CrossFade(anim);
			starttime = Time.time;
		}
		// A walk cycle moves the turtle only from 1.5 to 2.5 and from 3.25 to 4.25 seconds after
		// the clip last restarted, giving two steps per cycle.
		if(anim == "Walk")
		{
			if(Time.time - starttime > 1.5f && Time.time - starttime < 2.5f)
			{
				Move();
			}
			else if (Time.time - starttime > 3.25f && Time.time - starttime < 4.25f)
			{
				Move();
			}
		}
		else if(anim =="Float")
		{
			Move();
		}
	}
	void Move()
	{
		direction = target - cc.transform.position;
		direction.Normalize();
		direction.y =0.0f;
		
		cc.SimpleMove(direction * speed);

		lookrot = Quaternion.LookRotation(target - cc.transform.position, Vector3.forward);
		lookrot.x = 0.0f; lookrot.z = 0.0f;
		cc.transform.rotation = Quaternion.Slerp ( cc.transform.rotation, lookrot, 0.3f);


		dist2d_from_target = GameUtil.GetDistance2D(cc.transform.position, target);
		
		if(dist2d_from_target < 2.1f)
		{
			IsFinished = true;
		}
	}
	void OnTriggerEnter(Collider collider)
	{
		if(collider.gameObject.tag == "SmartWater")
		{
			IsFinished = true;
		}
	}
}
