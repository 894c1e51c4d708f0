/*
 * Drives a book viewer with the mouse and the main camera, and only acts while the camera is away
 * from the exact point (0, 2.2, 0). Each frame it applies one zoom step requested through
 * MegaBookControl's static flags. It then runs OnClick, where a double click zooms onto a screen
 * quadrant or back out. It also counts mouse releases, so that a lone click, once 0.3 s pass
 * without a second one, raycasts into the scene and turns the page whose collider was hit.
 */
using UnityEngine;

public class MegaBookMouseControl : MonoBehaviour
{

        public MegaBookBuilder book;

        public Collider prevcollider, nextcollider;

        bool one_click = false;
	bool timer_running;
	float timer_for_double_click;
	float delay = 0.3f;  
	public static bool doubleclicked = false;
	public bool firstclick = true;
	public bool secondclick = false;
	public float startTime;
	public int clickCount;
	public static float cameraposition = 0.8f;
	public bool firstquad = false;
	public bool secondquad= false;
	public bool thirdquad  = false;
	public bool fourthquad = false;	
	public static Vector3 mouseOrigin;
	public static bool ismoving = false;
	public AudioClip[] sound;
	public bool nextpage;
	public bool prevpage;
	public bool frontflip;
	public float x;
	public float y;

	public  void Start(){

		
	}

        void Update()
        {
	
			if(Camera.main.transform.position.x != 0 || Camera.main.transform.position.y != 2.2f || Camera.main.transform.position.z != 0){
				if(MegaBookControl.zoomin){
					// Each request moves the camera 0.025 lower, down to y 0.65, so from 0.8 the
					// first request gives 0.775. The flag is cleared only when a step is taken, so
					// at the limit it stays set.
					if(Camera.main.transform.position.y > 0.65f){
						cameraposition -= 0.025f;
						Camera.main.transform.position = new Vector3(Camera.main.transform.position.x, cameraposition, Camera.main.transform.position.z); 	
						MegaBookControl.zoomin = false;
					}
				}
				if(MegaBookControl.zoomout){
					// Zooming out mirrors this and rises toward y 1.
					if(Camera.main.transform.position.y < 1f){
						cameraposition += 0.025f;
						Camera.main.transform.position = new Vector3(Camera.main.transform.position.x, cameraposition, Camera.main.transform.position.z); 	
						MegaBookControl.zoomout = false;
					
					}
				}
				
                    // These are cleared every frame, so either flag reads true only in the frame
                    // its page turn was made.
                    nextpage = false;
                    prevpage = false;
		
			OnClick();
                        if(Input.GetMouseButtonUp(0)) {
                        // A second release within 0.3 s of the first counts as a double click: the
                        // count resets and no page turns.
                        if(clickCount >= 1 && Time.time - startTime < 0.3f) {
                            clickCount = 0;
                            startTime = 0;
                            print("Click " + clickCount);
                        } else {
                            clickCount += 1;
                            startTime = Time.time;
                        }
                    }

                // A lone click is acted on only after the 0.3 s window closes. For example, a
                // release at 5.0 s fires in the first frame past 5.3 s.
                if(book && clickCount == 1 && Time.time - startTime > 0.3f) {
                        clickCount = 0;
                        startTime = 0;

                        RaycastHit hit;
                        // Page turns are ignored while zoomed in, and they need both colliders to
                        // be set.
                        if(!MegaBookControl.zoomclicked && prevcollider && nextcollider && Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition), out hit)) {
                                if(hit.collider == prevcollider) {
                                        book.PrevPage();					
                                        prevpage = true;

                                }
                                if(hit.collider == nextcollider) {
                                        book.NextPage();
                                        nextpage = true;
   
                                }
                        }
                    }
			  }
        
        }
        public void OnClick(){
		if(controlfire.showbook){
		if(!Input.GetMouseButton(0)){
			ismoving = false;
		}
		if (Input.GetMouseButtonDown (0)) {
		
				mouseOrigin = Input.mousePosition;
				ismoving =  true;
				if( !one_click )
				{
					// this is the first click
					one_click = true;
					timer_for_double_click = Time.time; // save the current time
					doubleclicked = false;
				}
				else
				{
					// this is the second click
					one_click = false; // ready for next time
					doubleclicked = true;
					this.x = Input.mousePosition.x; 
					this.y = Input.mousePosition.y;	
					float screenWidth;
					float screenheight;
					screenWidth = Screen.width;
					screenheight = Screen.height;
					firstquad = secondquad =  thirdquad  = fourthquad = false;
					// Screen y starts at the bottom, so the first two regions cover the upper half
					// and the last two cover 10% to 50% of the height. The left 1% and bottom 10%
					// match none. For example, on 1920x1080 a click at (400, 800) sets firstquad.
					if( x > 0.01f * screenWidth && x < 0.5f * screenWidth && y < 1f * screenheight && y > 0.5f * screenheight){
						firstquad = true;
					}
					if( x > 0.5f * screenWidth && x < 1f * screenWidth && y < 1f * screenheight && y > 0.5f * screenheight){
						secondquad = true;
					}
					if( x > 0.01f * screenWidth && x < 0.5f * screenWidth && y < 0.5f * screenheight && y > 0.1f * screenheight){
						thirdquad  = true;
					}
					if( x > 0.5f * screenWidth && x < 1 * screenWidth && y < 0.5f * screenheight  && y > 0.1f * screenheight){
						fourthquad = true;
					}
					// zoomclicked is set even when no region matched, and the camera then stays
					// where it was.
					if(!MegaBookControl.zoomclicked){
					
							MegaBookControl.zoomclicked = true;
							if(firstquad){
							Camera.main.transform.position = new Vector3(-0.46f, 0.8f, 0.33f); 
							firstquad =false;
							}
							if(secondquad){
							Camera.main.transform.position = new Vector3(0.51f, 0.8f, 0.34f); 
							secondquad = false;
							}
							if(thirdquad){ 
							Camera.main.transform.position = new Vector3(-0.46f, 0.8f, -0.34f); 
							thirdquad = false;
							}
							if(fourthquad){
							Camera.main.transform.position = new Vector3(0.51f, 0.8f, -0.34f); 
							fourthquad = false;
							}
					
					}else{
							// A double click while zoomed returns the camera to (0, 2, 0), signals
							// MegaBookControl through objectdestroid, and restarts zoom steps from
							// 0.8.
							MegaBookControl.objectdestroid = true;
							Camera.main.transform.position = new Vector3(0, 2, 0); 	
							MegaBookControl.zoomclicked = false;
							firstclick = true;
							cameraposition = 0.8f;
					}

				}
		}
		// Once delay passes, the pending first click expires, so a later press starts a new pair.
		if( one_click && (Time.time - timer_for_double_click > delay) )
		{
			 one_click = false; // too late, back to single click situation

		}
	}
}
}
