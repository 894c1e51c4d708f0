/*
 * Switches between the main camera and the telescope and sextant views, driven by static flags:
 * telcam and sextantcam here, plus many view flags on FirstPersonView. Update acts only while
 * DestroyScript.walkam is true, and it checks telescope mode first, then sextant mode, then
 * restores the main camera only when every FirstPersonView flag is false and the inventory popup
 * is hidden. The public Disable methods only clear a flag, sometimes re-enabling a collider, so
 * the actual camera swap happens on the next Update. Entering the telescope saves fog density to
 * PlayerPrefs and leaving reads it back, so those two branches must stay paired.
 */
using UnityEngine;

public class SwitchTelescopeView: MonoBehaviour {
	/// <summary>
	/// Static so other scripts can set it; Update reads it to enter the telescope view, while
	/// Escape or DisableTelescopicCam clears it.
	/// </summary>
	public static bool telcam;
	public static bool sextantcam;
	public GameObject invpop;
	public GameObject maincam;
	public GameObject telecam;
	public GameObject telecam1;
	public GameObject telecam2;
	public GameObject backbutton;
	public GameObject degrees;
	public GameObject wpbox;
	public GameObject invarr;
	public Collider arrow;
	public Collider ball;
    public Collider jarpotcollider, ch3dcollider, chllcollider, chll2collider;
	public Collider bwcollider;
    public Collider chest1;
    public Collider chest2;
    public Collider tiltboxcollider;
    public Collider oddevencollider;
    public Collider iqboxcollider;
    public GameObject target_light;

	/// <summary>
	/// Resets both static flags on scene start, since static fields keep their values across scene
	/// loads.
	/// </summary>
	void Start (){
		telcam = false;
		sextantcam = false;
	
	}

	/// <summary>
	/// Clearing telcam here runs after this frame's Update, so the telescope view is actually left
	/// during the next frame's Update.
	/// </summary>
	void LateUpdate () {
        if (Input.GetKeyDown(KeyCode.Escape) && telcam)
            telcam = false;
	
	}
		

	
	void Update (){
		if (DestroyScript.walkam) {
			if (telcam) {
				if (maincam.activeSelf)
					maincam.SetActive (false);
				// The setup is tied to telecam being inactive, so it runs once on entering the
				// view rather than every frame, and the fog value is saved only once.
				if (!telecam.activeSelf) {
                    target_light.SetActive(true);
                    AmbienceManager.GetInstance().PauseAmbience(true);
                    // Saves the scene's fog density before it is overridden with 0.05; the exit
                    // branch reads it back, using 0.15 if nothing was saved.
                    PlayerPrefs.SetFloat("RenderSettings.fogDensity", RenderSettings.fogDensity);
                    RenderSettings.fogDensity = 0.05f;
					telecam.SetActive (true);
                }
				if (!backbutton.activeSelf)
					backbutton.SetActive (true);
				if (invarr.activeSelf)
					invarr.SetActive (false);
			} else if (sextantcam) {
				if (maincam.activeSelf)
					maincam.SetActive (false);
				if (!telecam1.activeSelf)
					telecam1.SetActive (true);
				if (!telecam2.activeSelf)
					telecam2.SetActive (true);
				if (!backbutton.activeSelf)
					backbutton.SetActive (true);
				if (!degrees.activeSelf)
					degrees.SetActive (true);
				if (invarr.activeSelf)
					invarr.SetActive (false);
			} else if (!FirstPersonView.switchaimcam && !FirstPersonView.switchaim2cam && 
				!FirstPersonView.cryptex && !FirstPersonView.bookcam && !FirstPersonView.chestllcam && 
				!FirstPersonView.chest3dcam && !FirstPersonView.staticam 
                && !FirstPersonView.chestcam && !FirstPersonView.chestroamcam
                && !FirstPersonView.chest2roamcam && !FirstPersonView.chest2cam
                && !FirstPersonView.lockchestcam && !FirstPersonView.iqboxcam
                && !FirstPersonView.jarpotcam && !FirstPersonView.oddevenboxcam
                && !FirstPersonView.tiltboxcam && !FirstPersonView.scrollcam 
                && !FirstPersonView.tablecam && !FirstPersonView.bwcam
                && !FirstPersonView.mnrcam && !FirstPersonView.ebcam
                && !FirstPersonView.eyecam && !FirstPersonView.roslyncam
                && !FirstPersonView.newchcam && !FirstPersonView.wpcam
                && !invpop.activeSelf) {
				// Reached only when no other view flag is set and the popup is hidden; it turns
				// the main camera back on and hides every telescope and sextant object.
				if (!maincam.activeSelf)
					maincam.SetActive (true);
				// Mirrors the entry setup: the light goes off, ambience resumes and the saved fog
				// density comes back from PlayerPrefs.
				if (telecam.activeSelf) {
					telecam.SetActive (false);
                    target_light.SetActive(false);
                    AmbienceManager.GetInstance().ResumeAmbience(true);
                    RenderSettings.fogDensity = PlayerPrefs.GetFloat("RenderSettings.fogDensity", 0.15f);
                }
				if (telecam1.activeSelf)
					telecam1.SetActive (false);
				if (telecam2.activeSelf)
					telecam2.SetActive (false);
				// The back button is visible only after some view was open, so invarr is re-shown
				// once, on the frame the view closes.
				if (backbutton.activeSelf) {
					backbutton.SetActive (false);
					invarr.SetActive (true); 
				}
				if (degrees.activeSelf)
					degrees.SetActive (false);
			} else if (!invpop.activeSelf && invarr.activeSelf){
					// Reached while some FirstPersonView view is active: the inventory arrow stays
					// hidden unless the popup is open.
					invarr.SetActive(false);

			}

	}
	}
	/// <summary>
	/// Only clears the flag; Update restores the main camera on its next run if no other view flag
	/// is set.
	/// </summary>
	public void DisableTelescopicCam(){
		if (telcam){
				telcam = false;
		}
	}
	public void DisableSextantCam(){
		if (sextantcam){
			sextantcam = false;
		}
	}
	/// <summary>
	/// As in several Disable methods below, leaving the view also re-enables the collider that
	/// belongs to it, here arrow.
	/// </summary>
	public void DisableAimCam(){
		if (FirstPersonView.switchaimcam){
			FirstPersonView.switchaimcam = false;
			arrow.enabled = true;
		}
	}
	public void DisableAim2Cam(){
		if (FirstPersonView.switchaim2cam){
			FirstPersonView.switchaim2cam = false;
			ball.enabled = true;
		}
	}
	public void DisableCryptexCam(){
		if (FirstPersonView.cryptex){
			FirstPersonView.cryptex = false;
		}
	}
	public void DisableBookCam(){
		if (FirstPersonView.bookcam){
			FirstPersonView.bookcam = false;
		}
	}
	public void DisableChestllCam(){
		if (FirstPersonView.chestllcam){
			FirstPersonView.chestllcam = false;
			chllcollider.enabled = true;
			chll2collider.enabled = true;
		}
	}
	public void DisableChest3dCam(){
		if (FirstPersonView.chest3dcam){
			FirstPersonView.chest3dcam = false;
			ch3dcollider.enabled = true;
		}
	}
	public void DisableFountainCam(){
		if (FirstPersonView.staticam){
			FirstPersonView.staticam = false;
		}
	}
    public void DisableChestCam()
    {
        if (FirstPersonView.chestcam)
        {
            FirstPersonView.chestcam = false;
            chest1.enabled = true;
        }
    }
    public void DisableChestRoamCam()
    {
        if (FirstPersonView.chestroamcam)
        {
            FirstPersonView.chestroamcam = false;
            chest1.enabled = true;
        }
    }
    public void DisableChest2RoamCam()
    {
        if (FirstPersonView.chest2roamcam)
        {
            FirstPersonView.chest2roamcam = false;
            chest2.enabled = true;
        }
    }
    public void DisableChest2Cam()
    {
        if (FirstPersonView.chest2cam)
        {
            FirstPersonView.chest2cam = false;
            chest2.enabled = true;
        }
    }
    public void DisableLockChestCam()
    {
        if (FirstPersonView.lockchestcam)
        {
            FirstPersonView.lockchestcam = false;
        }
    }
    public void DisableIQBoxCam()
    {
        if (FirstPersonView.iqboxcam)
        {
            FirstPersonView.iqboxcam = false;
            iqboxcollider.enabled = true;
        }
    }
    public void DisableJarPotCam()
    {
        if (FirstPersonView.jarpotcam)
        {
            FirstPersonView.jarpotcam = false;
            jarpotcollider.enabled = true;
        }
    }
    public void DisableOddEvenBoxCam()
    {
        if (FirstPersonView.oddevenboxcam)
        {
            FirstPersonView.oddevenboxcam = false;
            oddevencollider.enabled = true;
        }
    }
    public void DisableTiltBoxCam()
    {
        if (FirstPersonView.tiltboxcam)
        {
            FirstPersonView.tiltboxcam = false;
            tiltboxcollider.enabled = true;
        }
    }
    public void DisableScrollCam()
    {
        if (FirstPersonView.scrollcam)
        {
            FirstPersonView.scrollcam = false;
        }
    }
    public void DisableTableCam()
    {
        if (FirstPersonView.tablecam)
        {
            FirstPersonView.tablecam = false;
        }
    }
	/// <summary>
	/// Unlike the other Disable methods, this enables bwcollider even when bwcam was already false.
	/// </summary>
	public void DisableBWCam(){
		if (FirstPersonView.bwcam){
			FirstPersonView.bwcam = false;
		}
		bwcollider.enabled = true;
	}
	public void DisableWPCam(){
		if (FirstPersonView.wpcam){
			FirstPersonView.wpcam = false;
			// Plays the "13" clip on wpbox's legacy animation component and re-enables the col
			// collider of its WoodPuzzleScript.
			wpbox.animation.Play ("13");
            wpbox.GetComponent<WoodPuzzleScript>().col.enabled = true;
		}
	}
	public void DisableMnrCam(){
		if (FirstPersonView.mnrcam){
			FirstPersonView.mnrcam = false;
		}
	}
	public void DisableEbCam(){
		if (FirstPersonView.ebcam){
			FirstPersonView.ebcam = false;
		}
	}
	public void DisableEyeCam(){
		if (FirstPersonView.eyecam){
			FirstPersonView.eyecam = false;
		}
	}
	public void DisableRoslynCam(){
		if (FirstPersonView.roslyncam){
			FirstPersonView.roslyncam = false;
		}
	}
	public void DisableNewChCam(){
		if (FirstPersonView.newchcam){
			FirstPersonView.newchcam = false;
		}
	}
	/// <summary>
	/// Shows the inventory arrow only while the popup is closed; Update may hide it again while a
	/// view flag stays set.
	/// </summary>
	public void EnableArrow(){
		if (!invpop.activeSelf)
			invarr.SetActive(true);
	}
	

}
