/*
 * Runs the player state for the scene. On start it restores the injury flag from PlayerPrefs. It
 * then places the player at a saved tunnel, exterior or beach checkpoint, chosen from PlayerPrefs
 * counters and the loaded scene name. Each frame it picks which camera is active and drives the
 * health bar, where ManageHealth moves between regenerating health, starting an injury (health at
 * or below 0.05, with the time saved to PlayerPrefs) and an injured countdown. The static flags
 * walkam, animcam, playerhealth and inventorymenuopen are shared with other scripts, and the
 * public popup and inventory methods are called from outside. Continuing from a checkpoint unloads
 * all SectrController chunks and loads the loading screen only after that finishes.
 */
using System.Collections;
using System;
using System.Collections.Generic;
using UnityEngine;

public class DestroyScript : MonoBehaviour {

    /// <summary>
    /// Highest-priority camera flag in Update: while true the walk camera is shown and the
    /// animation camera, skip button and tap sprites are hidden, whatever animcam holds.
    /// </summary>
    public static bool walkam;
    /// <summary>
    /// Read only when walkam is false; when true it selects the animation camera over the main
    /// camera.
    /// </summary>
    public static bool animcam=false;
    public GameObject ancam;
    public GameObject mcam;
    public GameObject walkcam;
    public GameObject aimcam;
    public GameObject healthbar;
    public GameObject health;
    public GameObject timelabel;
    public GameObject popup;
    public GameObject healingtime;
	public GameObject buytimepopuop;
    public GameObject inventoryopen;
    public GameObject inventory;
    private UISprite spritescript;
    private UISlider sliderscript;
    /// <summary>
    /// Health gained per second while regenerating; at 0.0005556 an empty bar takes about 1800
    /// seconds to fill, the same 1800 used when timeleft is computed.
    /// </summary>
    private float healthinc;
    private UILabel timescript;
    public GameObject skip;
    private UILabel healingtimescript;
    public GameObject backbutton;
    public GameObject fp;
    public GameObject fpend;
    public FallScript fallscript;
    public GameObject switcher;
    public GameObject[] taps;
    /// <summary>
    /// Hidden when the injury popup appears so they do not stack over it.
    /// </summary>
    public GameObject[] uipopups;
    public GameObject inventorypopup;
	public GameObject inventory1;
    public LoadRegionSound ld;

    private float timeleft;
    System.DateTime date;
    System.TimeSpan diff;
    float remainingseconds, currentseconds, remainingminutes;
    /// <summary>
    /// Countdown length in seconds for the healing label, set to 30 in Start.
    /// </summary>
    private float healingTime;
    /// <summary>
    /// Shared health on the slider's 0 to 1 scale; 0.05 or less starts an injury and 0.051 is the
    /// value held while injured.
    /// </summary>
    public static float playerhealth;
    private UIPlayTween inventoryplay;
    private UISprite inventoryscript;
    public static bool inventorymenuopen;

    public Texture2D decal;

    public checkpointTunnel1 Tunnelcp1;
    public checkPointTunnel2 Tunnelcp2;
    public checkPointTunnel3 Tunnelcp3;
    public checkPointTunnel4 Tunnelcp4;
    public checkPointTunnel5 Tunnelcp5;

    /// <summary>
    /// Indexed by TunnelcpCount minus one for counts of 6 and above, so it needs at least that many
    /// entries.
    /// </summary>
    public CheckPointScript[] TunnelCPList;

    public checkpointExterior1 Exteriorcp1;
    public checkpointExterior2 Exteriorcp2;
    public checkpointExterior3 Exteriorcp3;
    public checkpointExterior4 Exteriorcp4;

    public checkPointBeach1 Beachcp1;
    public checkPointBeach2 Beachcp2;
    public checkPointBeach3 Beachcp3;

    public static bool exteriorLoaded, beachLoaded;

    public MegaBookClick megabooktunnel;
    public MegaBookExt megabookext;
	public GameObject mainFP, mainWalkCam;
	public GameObject beachFP, beachWalkCam;
	public MegaBookInv megabookinv;
	public bool IsStopRelive = false;

	public static DestroyScript instance;

    private InventoryManager inventoryManager;

    public GameObject blackScreen;

    /// <summary>
    /// Finds the root object named Destroyer on first use and caches its DestroyScript; if that
    /// object is absent, the GetComponent call on the null result throws.
    /// </summary>
    public static DestroyScript GetInstance()
    {
        if(instance == null)
        {
            instance = GameObject.Find("/Destroyer").GetComponent<DestroyScript>();
        }

        return instance;
    }
		
    // Use this for initialization
	void  Start (){
        if (Debug.isDebugBuild)
        {
            Debug.Log("DestroyScript Start");
        }
		// Static fields keep their values across scene loads, so the shared flags are reset here
		// before anything reads them.
		healingTime = 30.0f;
		animcam = false;
		walkam = false;
		spritescript = health.GetComponent<UISprite>();
		spritescript.color = Color.green;
		sliderscript = healthbar.GetComponent<UISlider>();
		healthinc = 0.0005556f;
		timescript = timelabel.GetComponent<UILabel>();
		healingtimescript = healingtime.GetComponent<UILabel>();
		Cutscenes.cutscene = false;
        SharkTrigger.SharkAttack = false;

        // The injured key carries an injury across restarts: -1 or missing means healthy, 1 means
        // injured.
        if (PlayerPrefs.GetInt("injured", -1)==-1)//If player is not already injured
        {
			popup.SetActive(false);//Disable Popup Menu
			playerhealth = 1.0f; //Set Player Health to Full
		}
		else//if player is injured
		{
			// Held just above the 0.05 threshold so ManageHealth does not start a second injury;
			// it resumes the countdown from the saved time instead.
			playerhealth = 0.051f;//Set Player health to slightly more than death
		}

		// Returning to the tunnel at its end skips the intro, lands the fall at once and moves the
		// player onto the fpend marker.
		if((LoadInterior.levelstart=="end" && Application.loadedLevelName=="Tunnel"))
		{
			SkipScene();
			fallscript.FinalLanding();
            ld.Do();
			fp.transform.position = fpend.transform.position;
			fp.transform.rotation = fpend.transform.rotation;
		}

        if (Debug.isDebugBuild)
        {
            Debug.Log("Load Check point Start");
        }
        if (Debug.isDebugBuild)
        {
            Debug.Log("TunnelcpCount " + PlayerPrefs.GetInt("TunnelcpCount"));
        }

        // Tunnel checkpoints are restored only when not arriving at the end and no MegaBookClick
        // state is waiting to be restored.
        if (LoadInterior.levelstart != "end" && !MegaBookClick.startmegabook)
        {
            // Each tunnel branch hides the intro, disables the character, loads the checkpoint and
            // re-enables the character once the sector number passed to CheckIfEnableCharacter is
            // loaded; for count 1 that is sector 4.
            if (PlayerPrefs.GetInt("TunnelcpCount") == 1 && Application.loadedLevelName == "Tunnel")
            {
                SkipScene();
                fp.GetComponent<FirstPersonView>().EnableCharacter(false);
                fallscript.FinalLanding();
                ld.Do();
                Tunnelcp1.LoadTunnelCP1();

                StartCoroutine( CheckIfEnableCharacter(4));
            }
            else if (PlayerPrefs.GetInt("TunnelcpCount") == 2 && Application.loadedLevelName == "Tunnel")
            {
                SkipScene();
                fp.GetComponent<FirstPersonView>().EnableCharacter(false);
                fallscript.FinalLanding();
                ld.Do();
                Tunnelcp2.LoadTunnelCP2(); 
                StartCoroutine( CheckIfEnableCharacter(9));
            }
            else if (PlayerPrefs.GetInt("TunnelcpCount") == 3 && Application.loadedLevelName == "Tunnel")
            {
                SkipScene();
                fp.GetComponent<FirstPersonView>().EnableCharacter(false);
                fallscript.FinalLanding();
                ld.Do();
                Tunnelcp3.LoadTunnelCP3(); 
                StartCoroutine( CheckIfEnableCharacter(11));

            }
            else if (PlayerPrefs.GetInt("TunnelcpCount") == 4 && Application.loadedLevelName == "Tunnel")
            {
                SkipScene();
                fp.GetComponent<FirstPersonView>().EnableCharacter(false);
                fallscript.FinalLanding();
                ld.Do();
                Tunnelcp4.LoadTunnelCP4();  
                StartCoroutine( CheckIfEnableCharacter(8));

            }
            else if (PlayerPrefs.GetInt("TunnelcpCount") == 5 && Application.loadedLevelName == "Tunnel")
            {
                SkipScene();
                fp.GetComponent<FirstPersonView>().EnableCharacter(false);
                fallscript.FinalLanding();
                ld.Do();
                Tunnelcp5.LoadTunnelCP5();  
                StartCoroutine( CheckIfEnableCharacter(11));
            }
            else if(PlayerPrefs.GetInt("TunnelcpCount") >= 6 && Application.loadedLevelName == "Tunnel")
            {
                int tunnelcpCount = PlayerPrefs.GetInt("TunnelcpCount");
                SkipScene();
                fp.GetComponent<FirstPersonView>().EnableCharacter(false);
                fallscript.FinalLanding();
                ld.Do();
                LoadCP(TunnelCPList[tunnelcpCount - 1]);

                StartCoroutine( CheckIfEnableCharacter(TunnelCPList[tunnelcpCount - 1].GetComponent<CheckPointScript>().sectr_num));
            }
        }
        else if (LoadInterior.levelstart != "end" && MegaBookClick.startmegabook && Application.loadedLevelName == "Tunnel")
        {
            SkipScene();
            fallscript.FinalLanding();
            ld.Do();
            megabooktunnel.fp.transform.position = MegaBookClick.fpPos;
            megabooktunnel.fp.transform.eulerAngles = MegaBookClick.fpRot;
            megabooktunnel.walkcam.transform.position = MegaBookClick.walkcamPos;
            megabooktunnel.walkcam.transform.eulerAngles = MegaBookClick.walkcamRot;
            Invoke("LoadMegaBookInv", 0.75f);
        }

        // Exterior checkpoint by counter; every counter branch requires MegaBookExt.startmegabook
        // to be false, so a pending MegaBookExt state always wins.
        if (PlayerPrefs.GetInt("exteriorCPcount") == 1 && Application.loadedLevelName == "exterior" && !MegaBookExt.startmegabook)
        {
            Exteriorcp1.LoadExteriorCP1();
        }
        else if (PlayerPrefs.GetInt("exteriorCPcount") == 2 && Application.loadedLevelName == "exterior" && !MegaBookExt.startmegabook)
        {
            Exteriorcp2.LoadExteriorCP2();
        }
        else if(PlayerPrefs.GetInt("exteriorCPcount") == 3 && Application.loadedLevelName == "exterior" && !MegaBookExt.startmegabook)
        {
            Exteriorcp3.LoadExteriorCP3();
        }
        else if(PlayerPrefs.GetInt("exteriorCPcount") == 4 && Application.loadedLevelName == "exterior" && !MegaBookExt.startmegabook)
        {
            Exteriorcp4.LoadExteriorCP4();
        }
        else if(MegaBookExt.startmegabook && Application.loadedLevelName == "exterior")
        {
            
            megabookext.fp.transform.position = MegaBookExt.fpPos;
            megabookext.fp.transform.eulerAngles = MegaBookExt.fpRot;
            megabookext.walkcam.transform.position = MegaBookExt.walkcamPos;
            megabookext.walkcam.transform.eulerAngles = MegaBookExt.walkcamRot;
            Invoke("LoadMegaBookInv", 0.75f);
        }

        // The beach scene starts directly on the walk camera.
        if (Application.loadedLevelName == "Beach")
        {
            walkam = true;
        }

        if (PlayerPrefs.GetInt("beachLoad") == 1 && Application.loadedLevelName == "Beach")
        {
           
        }
        else if(PlayerPrefs.GetInt("beachCPcount") == 4 && PlayerPrefs.GetInt("beachLoad") == 1 && Application.loadedLevelName == "Beach") 
        {
			mainFP.transform.position = beachFP.transform.position;
			mainWalkCam.transform.position = beachWalkCam.transform.position;
        }
        else if(PlayerPrefs.GetInt("beachCPcount") == 1 && PlayerPrefs.GetInt("beachLoad") == 2 && Application.loadedLevelName == "Beach 1" && !MegaBookExt.startmegabook)
        {
            Beachcp1.LoadBeachCP1();
        }
        else if (PlayerPrefs.GetInt("beachCPcount") == 2 && PlayerPrefs.GetInt("beachLoad") == 2 && Application.loadedLevelName == "Beach 1" && !MegaBookExt.startmegabook)
        {
            Beachcp2.LoadBeachCP2();
        }
        else if (PlayerPrefs.GetInt("beachCPcount") == 3 && PlayerPrefs.GetInt("beachLoad") == 2 && Application.loadedLevelName == "Beach 1" && !MegaBookExt.startmegabook)
        {
            Beachcp3.LoadBeachCP3();
        }


        if (Debug.isDebugBuild)
        {
            Debug.Log("DestroyScript End");
        }
    }

    /// <summary>
    /// Moves the player onto the checkpoint and points the cutscene at its child named lookobject;
    /// if that child does not exist, Find returns null and the .gameObject access throws. The saved
    /// inventory is reloaded only when a SaveInventoryCP instance exists.
    /// </summary>
    private void LoadCP(CheckPointScript checkPointScript)
    {
        fp.transform.position = checkPointScript.transform.position;
        fp.transform.rotation = checkPointScript.transform.rotation;
        Cutscenes.lookobject = checkPointScript.transform.Find("lookobject").gameObject;
        Cutscenes.cutscene = true;
        checkPointScript.gameObject.collider.enabled = false;

        if (SaveInventoryCP.GetInstance() != null)
        {
            SaveInventoryCP.GetInstance().LoadInvCP();
        }
    }
	
	// Update is called once per frame
	void  Update(){

        // In debug builds a click logs the object under the mouse; this has no effect on gameplay.
        if (Input.GetMouseButtonDown(0))
        {
            if (Camera.main != null)
            {
                RaycastHit hit;
                if (Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition), out hit))
                {
                    if (Debug.isDebugBuild)
                    {
                        Debug.Log("OnMouseDown - " + hit.collider.gameObject);
                    }
                }
            }
        }

		// Health is handled before the camera logic, so an injury started this frame already hides
		// the cameras and HUD in the branch below.
		ManageHealth();//Healthbar manager
        //Player Not Injured
		if(PlayerPrefs.GetInt("injured",-1)!=1)
		{
			// Camera priority is walkam, then animcam, then the main camera; the activeSelf checks
			// avoid calling SetActive every frame when nothing changes.
			if(walkam == true)//If walk cam is active
			{
				//Make anim cam screen inactive
                if(ancam.activeSelf)
				{
					ancam.SetActive(false);
				}

				//Make Walk cam Active
                if(!walkcam.activeSelf)
				{
					walkcam.SetActive(true);
				}

				//Skip Buton Not Active
                if(skip.activeSelf)
				{
					skip.SetActive(false);
				}

				//Make switcher Active
				if(!switcher.activeSelf)
				{
					switcher.SetActive(true);
				}

				//Make all Tap Sprites In-active
				foreach(GameObject tapinstance in taps)
				{
					if(tapinstance.activeSelf)
					{
						tapinstance.SetActive(false);
					}
				}
			}
			else if(animcam == true)//If animation cam is active
			{
				//main cam off
                if(mcam.activeSelf)
				{
					mcam.SetActive(false);
				}

				//animation cam active
                if(!ancam.activeSelf)
				{
					ancam.SetActive(true);
				}
			}
			else//main camrea is active
			{
				//main cam active
                if(!mcam.activeSelf)
				{
					mcam.SetActive(true);
				}

				//animation cam off
                if(ancam.activeSelf)
				{
					ancam.SetActive(false);
				}
			}
		}
		else//Player Injured: hide cameras and HUD
		{
			// Runs every frame while injured, so these objects stay hidden even if something else
			// turns them back on.
			ancam.SetActive(false);
			walkcam.SetActive(false);
			mcam.SetActive(false);
			healthbar.SetActive(false);
			inventory.SetActive(false);
			inventoryopen.SetActive(false);
			switcher.SetActive(false);
		}

	}

    /// <summary>
    /// Takes one of three branches per frame: start an injury, run the injured countdown, or
    /// regenerate health while the bar is visible. The popup check keeps an injury from starting
    /// again once the popup is showing.
    /// </summary>
    private void ManageHealth()
    {
        //Start injury
        if (playerhealth <= 0.05f && !popup.activeSelf)
        {
            //Set Slider Value to Lower limit
            playerhealth = 0.051f;

            //Set player prefs:Injured to yes
            PlayerPrefs.SetInt("injured", 1);

			// The wall-clock time of the injury is saved field by field so the countdown continues
			// after the game is closed and reopened.
			PlayerPrefs.SetInt("seconds",DateTime.Now.Second);
			PlayerPrefs.SetInt("minutes",DateTime.Now.Minute);
			PlayerPrefs.SetInt("hours",DateTime.Now.Hour);
			PlayerPrefs.SetInt("date",DateTime.Now.Day);
			PlayerPrefs.SetInt("month",DateTime.Now.Month);
			PlayerPrefs.SetInt("year",DateTime.Now.Year);

            healthbar.SetActive(false);
            popup.SetActive(true);

            //Disable Any other popups
            foreach (GameObject popuporialert in uipopups)
            {
                if (popuporialert.activeSelf)
                {
                    popuporialert.SetActive(false);
                }
            }
        }
        else if (PlayerPrefs.GetInt("injured", -1) == 1)
        {
            // Full health returns once the year, month, day or hour is at least one higher than
            // the saved value, or the minute is at least 30 higher.
            if (DateTime.Now.Year - PlayerPrefs.GetInt("year", DateTime.Now.Year) >= 1 || DateTime.Now.Month - PlayerPrefs.GetInt("month", DateTime.Now.Month) >= 1 || DateTime.Now.Day - PlayerPrefs.GetInt("date", DateTime.Now.Day) >= 1 || DateTime.Now.Hour - PlayerPrefs.GetInt("hours", DateTime.Now.Hour) >= 1 || DateTime.Now.Minute - PlayerPrefs.GetInt("minutes", DateTime.Now.Minute) >= 30)
            {
                //Set Slider Value to Full
                playerhealth = 1.0f;

                //Set player prefs:Injured to no
                PlayerPrefs.SetInt("injured", -1);

                healthbar.SetActive(true);
                inventoryopen.SetActive(true);
                inventorymenuopen = false;
                popup.SetActive(false);
            }

			// Builds the countdown by subtracting seconds elapsed since the injury from
			// healingTime. For example, injured at 10:05:00 and now 10:05:12 gives 12 elapsed and
			// 18 remaining, shown as 00:18.
			if(DateTime.Now.Minute-PlayerPrefs.GetInt("minutes",DateTime.Now.Minute)<30)
			{
				currentseconds = (DateTime.Now.Minute * 60 + DateTime.Now.Second);
				currentseconds = currentseconds - (PlayerPrefs.GetInt("minutes",DateTime.Now.Minute) * 60 + PlayerPrefs.GetInt("seconds",DateTime.Now.Second));
				remainingseconds = healingTime - currentseconds;
				remainingminutes = Mathf.Floor(remainingseconds/60);
				remainingseconds = Mathf.Floor((remainingseconds)%60);
				if(remainingminutes<10f)
				{
					healingtimescript.text = "0" + remainingminutes.ToString();
				}
				else
				{
					healingtimescript.text = remainingminutes.ToString();
				}
				
				if(remainingseconds<10f)
				{
					healingtimescript.text = healingtimescript.text + ":0" + remainingseconds.ToString();
				}
				else
				{
					healingtimescript.text = healingtimescript.text + ":" + remainingseconds.ToString();
				}

				// When the countdown reaches zero, the player is sent back to the previous
				// checkpoint.
				if(remainingseconds<=0f && remainingminutes<=0f)
				{
					ContinueFromPreviousCheckpoint();
				}
			}

        }
        //Is Healthbar visible?
        else if (healthbar.activeSelf)
        {
            // The slider is fed from playerhealth and written back after regenerating, so any
            // change other scripts make to the static value shows on the bar next frame.
            sliderscript.value = playerhealth;          //Change its value

            //Sprite color relative to Healthbar value
            if (sliderscript.value <= 0.3f)
            {
                spritescript.color = Color.red;
            }
            else if (sliderscript.value <= 0.5f)
            {
                spritescript.color = Color.yellow;
            }
            else
            {
                spritescript.color = Color.green;
            }

            //increment health by relative fraction
            if (sliderscript.value < 1.0f)
            {
                sliderscript.value = sliderscript.value + healthinc * Time.deltaTime;
                playerhealth = sliderscript.value;//set playerhealth accordingly
            }

            //Calculate Time left for injury and set the label accordingly
            timeleft = 1000.0f * (1.0f - sliderscript.value) * 1.8f;//Sciript to calculate time left in seconds;
            timescript.text = (Mathf.Floor((timeleft / 60.0f)).ToString()) + ":" + (Mathf.Floor(timeleft % 60.0f).ToString());
        }
    }

    /// <summary>
    /// Overlays the blood texture in three health bands. Larger draw rectangles push more of the
    /// texture past the screen edges, so only the lowest band shows all of it.
    /// </summary>
    void OnGUI()
    {
        if (playerhealth <= 0.1f)//if close to death
        {
            GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), decal, ScaleMode.StretchToFill, true, 0);//draw the blood decal large
        }
        else if (playerhealth <= 0.25f)//if near death
        {
            // Extends a third of the screen past each edge, so three fifths of the texture's width
            // and height stay visible.
            GUI.DrawTexture(new Rect(-Screen.width / 3, -Screen.height / 3, Screen.width + 2 * Screen.width / 3, Screen.height + 2 * Screen.height / 3), decal, ScaleMode.StretchToFill, true, 0);//draw the blood decal medium
        }
        else if (playerhealth <= 0.35f)//if close to death
        {
            // Twice the screen size and centred on it, so half the texture's width and height stay
            // visible.
            GUI.DrawTexture(new Rect(-Screen.width / 2, -Screen.height / 2, 2 * Screen.width, 2 * Screen.height), decal, ScaleMode.StretchToFill, true, 0);//draw the blood decal normal
        }
    }

    /// <summary>
    /// Swaps the injury popup for the buy-time popup, but only while neither inventory panel is
    /// showing.
    /// </summary>
    public void BuyTimePopup()
    {
		if(!inventory1.activeSelf && !inventorypopup.activeSelf)
		{
        	buytimepopuop.SetActive(true);
        	popup.SetActive(false);
		}
    }

    /// <summary>
    /// The injury popup comes back only if the injured flag is still set.
    /// </summary>
    public void ClosePopup()
    {
        buytimepopuop.SetActive(false);
        if (PlayerPrefs.GetInt("injured", -1) == 1)
        {
            popup.SetActive(true);
        }
    }
    /// <summary>
    /// Turns off the main camera and sets walkam; Update then hides the animation camera and skip
    /// button on the next frame.
    /// </summary>
    public void SkipScene()
    {
        mcam.SetActive(false);
        walkam = true;
    }

    /// <summary>
    /// Opens the inventory only if it is closed and the back button is hidden, and sets the open
    /// flags read here and by the inventory audio.
    /// </summary>
    public void ChangeInventoryArrow()
    {
    	if(!inventory.activeSelf && !backbutton.activeSelf)
		{
			inventory.SetActive(true);
            inventoryopen.SetActive(false);
            inventorymenuopen = true;
            AudioInventoryObj.inventoryopen = true;
		}
    }

    /// <summary>
    /// Undoes ChangeInventoryArrow, but only while the inventory is showing.
    /// </summary>
    public  void CloseInventory()
    {
        if(inventory.activeSelf)
		{
            inventory.SetActive(false);
            inventoryopen.SetActive(true);
            inventorymenuopen = false;
		}
    }

    public void LoadMegaBookInv()
    {
        megabookinv.LoadInv();
    }

    public void HealContinue()
    {
		ContinueFromPreviousCheckpoint();
    }

    /// <summary>
    /// Callback given to UnloadAllChunks, so the loading screen scene is loaded only after the
    /// chunks are unloaded.
    /// </summary>
    private void FinishedAllChunkUnload()
    {
        if (Debug.isDebugBuild)
        {
            Debug.Log("FinishedAllChunkUnload ");
        }

        Application.LoadLevel("LoadingScreenNew");
    }

    /// <summary>
    /// Clears the injury and hides the walk camera object under the player, looking first for
    /// WalkCamParent and then for WalkCamera. Then it starts unloading chunks, and
    /// FinishedAllChunkUnload loads the next scene.
    /// </summary>
    public void ContinueFromPreviousCheckpoint()
    {
        playerhealth = 1.0f;

        //Set player prefs:Injured to no
        PlayerPrefs.SetInt("injured", -1);
        Transform walkCamParent = fp.transform.Find("WalkCamParent");
        GameObject fpgameObj = walkCamParent != null ? walkCamParent.gameObject : null;

        if (fpgameObj)
        {
            fpgameObj.SetActive(false);
        }
        else
        {
            Transform walkCamera = fp.transform.Find("WalkCamera");
            fpgameObj = walkCamera != null ? walkCamera.gameObject : null;
            if(fpgameObj != null)
            {
                fpgameObj.SetActive(false);
            }
        }

        MonoSingleton<SectrController>.Instance.UnloadAllChunks(this.FinishedAllChunkUnload);
    }

    /// <summary>
    /// Checks once per frame until the given sector reports loaded, then re-enables the character
    /// that Start disabled; if the sector never loads, the character stays disabled.
    /// </summary>
    IEnumerator CheckIfEnableCharacter(int sectr_num)
    {
        while (!MonoSingleton<SectrController>.Instance.IsLoaded(sectr_num))
        {
            yield return null;
        }

        fp.GetComponent<FirstPersonView>().EnableCharacter(true);
    }

    /// <summary>
    /// Gets the InventoryManager on this object on first use and caches it for later calls.
    /// </summary>
    internal InventoryManager GetInventoryManager()
    {
        if (inventoryManager == null)
        {
            inventoryManager = GetComponent<InventoryManager>();
        }

        return inventoryManager;
    }
}
