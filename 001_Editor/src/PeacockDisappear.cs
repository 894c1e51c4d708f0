/*
 * Drives a peacock in two phases. While marching, a `CharacterController` walks it back and forth
 * between `movePos1` and `movePos2`. Once the player comes within `Distance`, it switches to
 * running toward `Pit` while its material fades, and it is deactivated when its trigger touches
 * the "Pit" collider. Independently, a click that raycasts onto this object plays its sound if
 * that sound is not already playing.
 */
using UnityEngine;

public class PeacockDisappear : MonoBehaviour {
	
	public GameObject Peacock;
	public GameObject FP;
	public float speed;
	public float Distance;
	public float PeacockRunSpeed;
	public GameObject movePos2;
	public GameObject movePos1;
	public GameObject Pit;
	public Quaternion PeacockRotate;
	public Vector3 targetPos;
	public Vector3 direction;
	public Vector3 currentPos;
	public Vector3 peacockPos;
	public Material PeacockTexture;
	private Color col;
	private bool Run;
	private CharacterController controller;
	private bool March = true;
	
	// Use this for initialization
	void Start () {

		// Fading changes the material's alpha, so `Start` resets it to opaque white first.
		PeacockTexture.color = new Color(1f, 1f, 1f, 1f);
		March = true;
		Run = false;
		speed = 0.2f;
		PeacockRunSpeed = 0.75f;
		targetPos = movePos2.transform.position;
		controller = GetComponent<CharacterController>();
	}
	
	// Update is called once per frame
	void Update () {
		
		float distaa = Vector3.Distance(Peacock.transform.position, FP.transform.position);
		
		// Each frame the player stays within `Distance`, the alpha drops by another 0.01 on top of
		// the lerp below. `March` is never set back to true, so the switch to running is one-way.
		if(Vector3.Distance(Peacock.transform.position, FP.transform.position) < Distance)
		{
			PeacockTexture.color -= new Color(0, 0, 0, 0.01f);
			March = false;
			Run = true;
		}
		
		if(Run && !March)
		{
			Peacock.transform.position = Vector3.MoveTowards(Peacock.transform.position, Pit.transform.position, Time.deltaTime * PeacockRunSpeed);
			Peacock.transform.LookAt(Pit.transform);
			col = PeacockTexture.color;
			
			// The lerp removes about half of the remaining alpha per second, so the bird fades
			// smoothly toward invisible.
			col.a = Mathf.Lerp(col.a,0,Time.deltaTime * 0.5f);
			
			PeacockTexture.color = col;
			
		}
		
		
		currentPos = Peacock.transform.position;
		peacockPos = movePos1.transform.position;
		
		direction = targetPos - currentPos;
		if(March)
		{
			// `direction` is not normalized, so the walk speed scales with the distance left. At
			// 10 units away with `speed` 0.2, it moves 2 units per second and slows as it nears
			// the target.
			controller.SimpleMove(direction * speed);
			Peacock.transform.rotation = Quaternion.Slerp(Peacock.transform.rotation, PeacockRotate, Time.deltaTime);

			// Within 1 unit of the current target, the target flips to the other point. The flip
			// also stores a new facing, which the slerp above then turns toward.
			if(Vector3.Distance(currentPos, targetPos) < 1)
			{
				// This comparison uses Unity's approximate `Vector3` equality. That works because
				// `targetPos` was copied from one of the two points.
				if(targetPos == movePos1.transform.position)
				{
					targetPos = movePos2.transform.position;
					PeacockRotate = Quaternion.LookRotation(targetPos - currentPos);
				}
				else if(targetPos == movePos2.transform.position)
				{
					targetPos = movePos1.transform.position;
					PeacockRotate = Quaternion.LookRotation(targetPos - currentPos);
				}
			} 
		}
		
		if(Input.GetMouseButtonDown(0) && Camera.main != null)
		{
			// `RaycastAll` lets a click reach this object even when other colliders lie in front
			// of it. The 100-unit reach limits how far away a click still counts.
			RaycastHit[] hits = Physics.RaycastAll(Camera.main.ScreenPointToRay(Input.mousePosition), 100f);
			foreach(RaycastHit hit in hits)
			{
				if(hit.collider.gameObject.GetInstanceID() == gameObject.GetInstanceID())
				{
					SECTR_AudioSource sound = GetComponent<SECTR_AudioSource>();
					if(sound != null && !sound.IsPlaying)
					{
						if(Debug.isDebugBuild)
							Debug.Log("Play sound of peacock by clicking");
						sound.Play();
					}
					break;
				}
			}

		}
	}
	
	void OnTriggerEnter(Collider Player)

	{
		// Reaching the pit ends the run by hiding the peacock.
		if(Player.name == "Pit")
		{
			if(Debug.isDebugBuild)
				Debug.Log("PitCollided");
			Peacock.SetActive(false);
		}
	}	
}
