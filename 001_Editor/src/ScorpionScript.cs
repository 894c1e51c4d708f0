//universal Bib used to interact with the unity engine 
using UnityEngine;


/// <summary>
/// Patrols p1, p2, p3, p4 and back to p1, moving to the next waypoint within 1.25 units of the
/// current one. The target only advances while it still equals a waypoint's current position
/// exactly. Each attack that starts within 2 units of the player takes 0.1 off playerhealth, so ten
/// attacks remove 1.0.
/// </summary>
public class ScorpionScript : MonoBehaviour
{
	//create a character controller called cc
	public CharacterController cc;

	//create a string variable called anim
	public string anim;

	//create a vector 3 for the new direction
	private Vector3 direction;

	//create a game object called p1
	public GameObject p1;

	//create a game object called p2
	public GameObject p2;

	//create a game object called p3
	public GameObject p3;

	//create a game object called p4
	public GameObject p4;

	//create a game object called player
	public GameObject player;

	//create a float variable called starttime
	private float starttime;

	//create a vector 3 for the target
	public Vector3 target;

	//create a float variable called speed
	private float speed;

	//create a quaternion for the new look rotation
	private Quaternion lookrot;

	// create an int variable that will be assigned a value for the attack animation
	int random;

	// Use this for initialization
	void Start ()
	{
		// set the string anim to run
		anim = "run";

		// set the float speed
		speed = 1.0f;

		// set the target as the game object p1
		target = p1.transform.position;
	}

	// Update is called once per frame
	void Update ()
	{
		// Movement and attacks are both driven from PlayAnim. Move runs only while anim is "run",
		// which this class sets in Start and never changes.
		PlayAnim ();
	}

	// move the character towards a vector 3 value
	void Move ()
	{
		// calculate the new direction by subtracting the target postion by the exisiting position of the Character contoller
		direction = target - this.transform.position;

		// normalise the direction. This will transform the direction magnitude into a vector with a value between 1 and -1
		direction.Normalize ();

		// move the character in this direction relative to the world space (scaled by the speed)
		cc.SimpleMove (direction * speed);

		// create a quaternion for the look rotation. This is derived by calculting the look rotation of the exisitng position of the character controller towards the next target vector 3 and forward
		lookrot = Quaternion.LookRotation (target - this.transform.position, Vector3.forward);

		// freeze the look rotation x to 0
		lookrot.x = 0;

		// freeze the look rotation z to 0
		lookrot.z = 0;

		// change the rotation of the characer controller from the existing rotation with the new look rotation over the time interval with follow on forces (spherical easing in/out)
		this.transform.rotation = Quaternion.Slerp (this.transform.rotation, lookrot, Time.deltaTime);

		// if the distance between the character controller and the next vector 3 is less than 1.25
		if (Vector3.Distance (this.transform.position, target) < 1.25f) {

			//if the target is the game object p1
			if (target == p1.transform.position) {

				//change the target to game object p2
				target = p2.transform.position;
			}

			//if target is the game object p2
			else if (target == p2.transform.position) {

				// change the target to game object p3
				target = p3.transform.position;
			}

			// if the target is the game object p3
			else if (target == p3.transform.position) {

				// change the target to game object p4
				target = p4.transform.position;
			}

			// if the target is the game object p4
			else if (target == p4.transform.position) {

				// change the target to game object p1
				target = p1.transform.position;
			}
		}
	}

	// play the animation
	void PlayAnim ()
	{
		// if the animation is not playing
		if (!animation.isPlaying) 
		{
			// Blends back into the current clip whenever nothing is playing, including after an
			// attack clip ends. A new attack can only start once neither attack clip is playing,
			// so hits are spaced by the clip length.
			animation.CrossFade (anim);
			starttime = Time.time;
		}

		// if the distance between the character controller and the game object player is less than 2
		if (Vector3.Distance (this.transform.position, player.transform.position) < 2.0f && !animation.IsPlaying ("attack1") && !animation.IsPlaying ("attack2")) {
			// randomly pick an attack animation
			random = Random.Range (0, 2);
			// if random is 0
			if (random == 0) {
				// play the attack 1 animation
				animation.CrossFade ("attack1");
				// take away from the player health
				DestroyScript.playerhealth -= 0.1f;
				// set the playerhurt boolean to true
				FirstPersonView.playerhurt = true;
				// set the opacity of the screen effect to 0.75
				FirstPersonView.opacity = 0.75f;
				// set the playerhurt boolean in the inventory audio object to true
				AudioInventoryObj.playerhurt = true;
			}

			// if random is 1
			if (random == 1) {
				// play the attack 2 animation
				animation.CrossFade ("attack2");
				// take away from the player health
				DestroyScript.playerhealth -= 0.1f;
				// set the playerhurt boolean to true
				FirstPersonView.playerhurt = true;
				// set the opacity of the screen effect to 0.75
				FirstPersonView.opacity = 0.75f;
				// set the playerhurt boolean in the inventory audio object to true
				AudioInventoryObj.playerhurt = true;
			}
		}

		// if anim is run
		if (anim == "run") {
			//move state the game object
			Move ();
		}
	}
}
