/*
 * Lets the player spin sculptureB by dragging a touch after a mouse-down on this object, and locks
 * it at the solution angle. Locking requires lightB to be active and its LightCollider to be on
 * side 2. At about 50 degrees local Y, the puzzle is solved, the angle snapped, the light locked
 * against side changes, a sound played and a camera path started. When that path finishes, the
 * handler unsubscribes and, 2 s later, hides the animated object, sets the static IsSolved and
 * hides the back button.
 */
using UnityEngine;
using Pathfinding.Serialization.JsonFx;

public class SculptureRotateB : MonoBehaviour {
	public GameObject sculptureB;
	private LightCollider lightColliderScript;
	public bool isRotating = false;
	public float RateOfRotate = 1f;
	public GameObject lightB;
	public static bool IsSolved = false;
	public bool touchedobj;
	public bool lock_rotation = false;
	public AudioClip lockSound;
	public CameraPathAnimator cpa;

	// Use this for initialization
	void Start () {
		lightColliderScript = lightB.GetComponent<LightCollider>();
		// IsSolved is static and outlives the scene, so it is cleared on start.
		IsSolved = false;
	}

	void OnMouseDown () {
		touchedobj = true;
	}
	
	void OnMouseUp(){
		touchedobj = false;
	}
	
	void Update () {
		
		if (Input.touchCount > 0)
		{
			Touch touch = Input.GetTouch(0);
			if (touchedobj != false)
			{
				if (touch.phase == TouchPhase.Began)
				{
					isRotating = false;
				}
				
				if(!lock_rotation && lightB.activeSelf && lightColliderScript.isOnTouchside2) {
					Vector3 currentAngle = transform.localEulerAngles;
					float y_angle = currentAngle.y < 0 ? 360 + currentAngle.y : currentAngle.y;
					if (Debug.isDebugBuild)
					{
						Debug.Log("y_angle " + y_angle);
					}

					// The tolerance is under 2 degrees either side: 48.5 passes (|48.5 - 50| =
					// 1.5), but 52 does not.
					if(System.Math.Abs(y_angle - 50) < 2) {
						if(GetComponent<PuzzleElementController>() != null)
						{
							GetComponent<PuzzleElementController>().SolvePuzzle();
						}
						
						if (Debug.isDebugBuild)
						{
							Debug.Log("Mega puzzle - lock_rotation true");
						}
						
						transform.localEulerAngles = new Vector3(currentAngle.x, 50, currentAngle.z);
						lock_rotation = true;
						lightB.GetComponent<LightCollider>().isLockedLight = true;
						audio.PlayOneShot(lockSound);

						// The handler removes itself when it runs, so each subscription fires at
						// most once.
						cpa.AnimationFinishedEvent += new CameraPathAnimator.AnimationFinishedEventHandler(cpa_AnimationFinishedEvent);
						cpa.gameObject.SetActive(true);
					}
				}
				
				
				// This is checked after the lock test, so the frame that locks does not rotate.
				if(!lock_rotation && touch.phase == TouchPhase.Moved)
				{
					// Horizontal drag turns about world Y with the sign flipped: a 10-pixel move
					// right at rate 1 rotates -10 degrees.
					sculptureB.transform.Rotate(0f, -touch.deltaPosition.x * RateOfRotate, 0f, Space.World);
					isRotating = true;
				}
			}
			
		}
	}


	public void cpa_AnimationFinishedEvent()
	{
		cpa.AnimationFinishedEvent -= new CameraPathAnimator.AnimationFinishedEventHandler(cpa_AnimationFinishedEvent);
		Invoke("HideBackButton", 2f);
	}

	
	public void HideBackButton()
	{
		cpa.animationObject.gameObject.SetActive(false);

		IsSolved = true;
		if (ExteriorSceneUIManager.GetInstance() != null)
		{
			ExteriorSceneUIManager.GetInstance().HideBackButton();
		}
	}
}
