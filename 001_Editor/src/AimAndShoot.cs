/*
 * Aims and launches a projectile, either the arrow (Arrow1) or the ball (pSphere2), chosen by
 * object name. Each frame a ray is cast from the aim object, pointing away from the aim camera. It
 * turns the target green when it hits a collider tagged key, and the projectile turns to face the
 * aim point. Clicks on the shoot button or on the projectile are stored and then consumed in
 * FixedUpdate, which raises PlayShootAnimation's static flags. Once that script sets the triggered
 * flag, Move flies the projectile toward the aim point.
 */
using UnityEngine;

public class AimAndShoot : MonoBehaviour {

	private Ray ray;
	private RaycastHit hit;
	private Vector3 direction;

	public GameObject target;
	public GameObject aim;
	public GameObject shootbutton;
	public GameObject keychain;
	public GameObject aimcam;

	/// <summary>
	/// Speed is the distance per second measured as the sum of absolute axis offsets, and xinc,
	/// yinc and zinc are the per-second velocity components that Move derives from it.
	/// </summary>
	private float speed;
	private float xinc,yinc,zinc;
	private bool movestart;
	private bool stoplooking;
	private bool spheretapped;
	private bool arrowtapped;
	private bool shootpressed;
	/// <summary>
	/// These are static so PlayShootAnimation and TargetScript can read and clear them: the shot
	/// flags mark a fired projectile, and the triggered flags start its flight.
	/// </summary>
	public static bool arrowshot,ballshot;
	public static bool arrowtriggered,balltriggered;
	private Vector3 pos;
	
	// Use this for initialization
	void Start () {

		speed = 100;
		movestart = false;
		stoplooking = false;
		arrowtriggered = false;
		balltriggered = false;

	}

	void Update (){

		// Presses are caught here every frame and handled in the next physics step.
		if (shootbutton.activeSelf && Input.GetMouseButtonDown (0) && shootbutton.guiTexture.HitTest(Input.mousePosition)) {
			shootpressed = true;
		}

		Aim ();
		
		if(arrowtriggered && name == "Arrow1"){

			Move();

		}

		if(balltriggered && name == "pSphere2"){
			
			Move();
			
		}

		// Because && binds before ||, the button shows while either aim camera is on and its own
		// projectile has not been fired.
		if(FirstPersonView.switchaimcam && !arrowshot || FirstPersonView.switchaim2cam && !ballshot){

			if(!shootbutton.activeSelf){

				shootbutton.SetActive(true);

			}

		}else{

			if(shootbutton.activeSelf){
	
				shootbutton.SetActive(false);

			}

		}

	}

	void FixedUpdate () {

		//Arrow shot - pressed shoot btton
		if (FirstPersonView.switchaimcam && shootbutton.activeSelf && shootpressed && name == "Arrow1") {
			
			PlayShootAnimation.shootarrow = true;
			
			if (target.renderer.material.color == Color.green) {
				
				PlayShootAnimation.keyaimed = true;
				
			}
			
			shootbutton.SetActive(false);
			
			arrowshot = true;

		//Ball shot - pressed shoot btton
		}else if(FirstPersonView.switchaim2cam && shootbutton.activeSelf && shootpressed &&name == "pSphere2"){
			
			PlayShootAnimation.shootball = true;
			
			if (target.renderer.material.color == Color.green) {
				
				PlayShootAnimation.key2aimed = true;
				
			}
			
			shootbutton.SetActive(false);
			
			ballshot = true;

		//ball shot - tapped wrench
		}else if( FirstPersonView.switchaim2cam && shootbutton.activeSelf && spheretapped) {

			spheretapped = false;
			
			PlayShootAnimation.shootball = true;
			
			if (target.renderer.material.color == Color.green) {
				
				PlayShootAnimation.key2aimed = true;
				
			}
			
			shootbutton.SetActive(false);
			
			ballshot = true;

		//Arrow shot - tapped wrench
		}else if(FirstPersonView.switchaimcam && shootbutton.activeSelf && arrowtapped ){

			arrowtapped = false;
			
			PlayShootAnimation.shootarrow = true;
			
			if (target.renderer.material.color == Color.green) {
				
				PlayShootAnimation.keyaimed = true;
				
			}
			
			shootbutton.SetActive(false);
			
			arrowshot = true;

		}

		// This is cleared every physics step, so a press that no branch above consumed is dropped
		// rather than carried over.
		shootpressed = false;

	}

	void Aim(){

		direction = aim.transform.position - aimcam.transform.position;

		ray = new Ray(aim.transform.position,direction*50);

		// The target is reset to white before the cast, so green means the ray hits a key in this
		// frame only; FixedUpdate reads this color to decide whether the key was aimed.
		target.renderer.material.color = Color.white;

		if (Physics.Raycast(ray,out hit) && hit.collider.tag == "key") {
			
			target.renderer.material.color = Color.green;
			
		}

		Debug.DrawRay (aim.transform.position, direction*50, Color.green);

		if (stoplooking == false) {
			
			transform.LookAt (aim.transform);

			transform.Rotate(0,90,0);
		
		}

	}

	void Move() {

		//Calculating the incremental x,y,z to move projectile towards aim
		if (movestart == false) {
			direction = aim.transform.position - transform.position;

			xinc = direction.x * speed/(Mathf.Abs (direction.x) + 
			                             Mathf.Abs (direction.y) + Mathf.Abs (direction.z));
			yinc = direction.y * speed/(Mathf.Abs (direction.x) + 
			                             Mathf.Abs (direction.y) + Mathf.Abs (direction.z));
			zinc = direction.z * speed/(Mathf.Abs (direction.x) + 
			                             Mathf.Abs (direction.y) + Mathf.Abs (direction.z));

		
			movestart = true;
		
		} else { 
			pos = transform.position;
			pos.x += xinc * Time.deltaTime;
			pos.y += yinc * Time.deltaTime;
			pos.z += zinc * Time.deltaTime;
			transform.position = pos;
		}
		
	}

	void OnMouseDown(){
	
		if (name == "pSphere2" && shootbutton.activeSelf) {
			spheretapped = true;
		}else if (name == "Arrow1" && shootbutton.activeSelf) {
			arrowtapped = true;
		}

	}

}
