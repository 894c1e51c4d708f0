/*
 * Runs the gem-trapping sequence on the book scene. Start reads the saved page value, chooses
 * which gem to show and lights that many line cubes. Update reacts to the static flags that
 * dragobj raises when a gem is dropped on its matching slot. A drop spawns fire segments under the
 * colour's scene object and trails them with particles for three seconds. It then lights that
 * colour's line cubes, destroys the particles and hands over to the cutscene step. That step moves
 * the camera, reveals the next gem from dragobj's coin flags and about five seconds later may add
 * a scene.
 */
using UnityEngine;
using System.Collections.Generic;

public class controlfire : MonoBehaviour
{
	public GameObject[] fireline;
	/// <summary>
	/// timer spaces particle waves about 0.1 s apart; time measures the whole fire animation, whose
	/// first three seconds spawn particles.
	/// </summary>
	public float timer, time;
	/// <summary>
	/// no_of_pages is the saved value dragobj writes (3, 5, and so on up to 21); no_of_line_cube is
	/// the highest linecube index Start lights for it.
	/// </summary>
	public int no_of_pages,no_of_line_cube;
	private string particle_name;
	
	//variables for destroying fire particles as well
	private int counter;
	/// <summary>
	/// playfireanim is raised by every gem branch in Update and cleared when teardown finishes;
	/// disableslider is set by dragobj and not read here.
	/// </summary>
	public static bool playfireanim,disableslider;
	/// <summary>
	/// Particles spawned beside the fire segments, emptied once every one has been destroyed.
	/// </summary>
	public List<GameObject> AllFires;
	/// <summary>
	/// Cleared whenever an additive scene is loaded.
	/// </summary>
	public static bool showbook = true;
	/// <summary>
	/// Fire segment instances by slot, with index 0 unused. Slots 1 to 25 take the fireline prefab
	/// of the same index, e.g. purple fills 4 to 6 and silver fills 24 and 25.
	/// </summary>
	private GameObject[] fire = new GameObject[26];
	public GameObject[] linecube;

	//animate cube for the particular trapped item
	private bool ygbrline, purpleline,orangeline,greenline,redline,blueline,blackline,silverline,yellowline;

	//for cutscene camera
	private bool openbook,opencutscene;
	/// <summary>
	/// Seconds since the cutscene step began; zeroed at the one-second book step and again when
	/// scenes load.
	/// </summary>
	private float openbooktimer;

	/// <summary>
	/// Set only on the yellow gem's scene load; manmovement checks it before touching its animator.
	/// </summary>
	public static bool jerusalem_scene;
	public GameObject directional_light;
	public GameObject white_gem,ygbr_gem,purple_gem,red_gem,blue_gem,silver_gem,yellow_gem,green_gem,black_gem,orange_gem;
	/// <summary>
	/// The gem whose renderer Update shows or hides; Start does not assign it for page values
	/// outside the chain, such as 21.
	/// </summary>
	public GameObject gem;

	void Start ()
	{
		// Starting at the interval lets the first particle wave of the first animation spawn on
		// its first frame.
		timer = 0.1f;
		no_of_pages = PlayerPrefs.GetInt("no_of_pages");

		// Each level hides one gem and tests the next value, so only gems earlier in the chain
		// than the match are hidden. Later gems keep their scene state. Example: 7 hides ygbr,
		// purple and orange, shows green and sets no_of_line_cube to 8.
		if (no_of_pages == 0) {
				ygbr_gem.SetActive (true);
				gem = ygbr_gem;
		} else {

			ygbr_gem.SetActive (false);
		
			if (no_of_pages == 3) {
					purple_gem.SetActive (true);
					gem = purple_gem;
					no_of_line_cube = 2;
			} else {
				purple_gem.SetActive (false);
			
				if (no_of_pages == 5) {
						orange_gem.SetActive (true);
						gem = orange_gem;
						no_of_line_cube = 5;
				} else {
					orange_gem.SetActive (false);
				
					if (no_of_pages == 7) {
							green_gem.SetActive (true);
							gem = green_gem;
							no_of_line_cube = 8;
					} else {
						green_gem.SetActive (false);
					
						if (no_of_pages == 9) {
							yellow_gem.SetActive (true);
							gem = yellow_gem;
							no_of_line_cube = 11;
						} else {
							yellow_gem.SetActive (false);
						
							if (no_of_pages == 11) {
								red_gem.SetActive (true);
								gem = red_gem;
								no_of_line_cube = 16;
							} else {
								red_gem.SetActive (false);
							
								if (no_of_pages == 13) {
									blue_gem.SetActive (true);
									gem = blue_gem;
									no_of_line_cube = 18;
								} else {
									blue_gem.SetActive (false);
								
									if (no_of_pages == 15) {
										black_gem.SetActive (true);
										gem = black_gem;
										no_of_line_cube = 20;
									} else {
										black_gem.SetActive (false);
									
										if (no_of_pages == 17) {
											silver_gem.SetActive (true);
											gem = silver_gem;
											no_of_line_cube = 22;
										} else {
											silver_gem.SetActive (false);
										
											if (no_of_pages == 19) {
												white_gem.SetActive (true);
												gem = white_gem;
												no_of_line_cube = 24;
											} else {
												white_gem.SetActive (false);
											
												// 21 follows the white gem: no gem is shown, and
												// cubes up to 24 are lit.
												if (no_of_pages == 21) {
													no_of_line_cube = 24;
												}
											}

										}

									}

								}

							}

						}

					}

				}

			}
		}
		
		// Lights cubes 0 through no_of_line_cube inclusive; e.g. 8 lights nine cubes, the ygbr,
		// purple and orange lines. Page 0 lights none.
		if (no_of_pages != 0) {
			for (int i=0; i <= no_of_line_cube; i++) {
				linecube [i].SetActive (true);
			}
		}
	}
	void Update ()
	{
		// The gem shows only while the camera is exactly at (0, 2.2, 0), the literal that the
		// opening branch below and xobject write, so the exact float comparison can match.
		if (gem) {
			if (Camera.main.transform.position.x == 0 && Camera.main.transform.position.y == 2.2f && Camera.main.transform.position.z == 0) {
				gem.renderer.enabled = true;
			} else {
				gem.renderer.enabled = false;
			}
		}




		// Removes any object with this name, every frame.
		Destroy (GameObject.Find ("Advanced FPS Counter"));
		//------for book opening purpose
		if (opencutscene) {
			openbooktimer += Time.deltaTime;
			// Past one second the book step runs once: either openbook is cleared or the object is
			// destroyed. The timer then restarts, so scene loading waits roughly five more
			// seconds.
			if (openbooktimer > 1f) {
				if (openbook) {
					//for closing the book
					if (MegaBookControl.bookdisplay) {
						// bookdisplay stays true here, so the branch below cannot also run this
						// frame. Each coin flag dragobj raised reveals its gem; if several are
						// set, the last one checked becomes gem.
						xobject.testbool = true;
						Camera.main.transform.position = new Vector3 (0, 2f, 0);
						MegaBookControl.bookdisplay = true;
						if (dragobj.purple_coin) {
							purple_gem.SetActive (true);
							gem = purple_gem;
							dragobj.purple_coin = false;
						}
						if (dragobj.orange_coin) {
							orange_gem.SetActive (true);
							gem = orange_gem;
							dragobj.orange_coin = false;
						}
						
						if (dragobj.green_coin) {
							green_gem.SetActive (true);
							gem = green_gem;
							dragobj.green_coin = false;
						}
						
						if (dragobj.yellow_coin) {
							yellow_gem.SetActive (true);
							gem = yellow_gem;
							dragobj.yellow_coin = false;
						}
						
						if (dragobj.red_coin) {
							red_gem.SetActive (true);
							gem = red_gem;
							dragobj.red_coin = false;
						}
						
						if (dragobj.blue_coin) {
							blue_gem.SetActive (true);
							gem = blue_gem;
							dragobj.blue_coin = false;
						}
						
						if (dragobj.black_coin) {
							black_gem.SetActive (true);
							gem = black_gem;
							dragobj.black_coin = false;
						}
						
						if (dragobj.silver_coin) {
							silver_gem.SetActive (true);
							gem = silver_gem;
							dragobj.silver_coin = false;
						}
						
						if (dragobj.white_coin) {
							white_gem.SetActive (true);
							gem = white_gem;
							dragobj.white_coin = false;
						}
						
						openbook = false;
					}
					//for opening the book
					if (!MegaBookControl.bookdisplay) {
						// Moves the camera to the position that makes gem visible, then destroys
						// this object, which ends this Update.
						Camera.main.transform.position = new Vector3 (0, 2.2f, 0);
						Destroy (gameObject);
						MegaBookControl.bookdisplay = true;
						xobject.testbool = false;
					}
				
					openbooktimer = 0;
				}
			}
			
			// Scene flags come from dragobj, and each is cleared after use. Red and yellow add the
			// same scene; yellow also sets jerusalem_scene, and orange resets a value on
			// ConfrontationCameraScript first.
			if (openbooktimer > 5f) {
				openbooktimer = 0;
				if (dragobj.redgem_scene) {
					showbook = false;
					Application.LoadLevelAdditive("old temple");
					dragobj.redgem_scene = false;
				}
				
				if (dragobj.yellowgem_scene) {
					showbook = false;
					jerusalem_scene = true;
					Application.LoadLevelAdditive("old temple");
					dragobj.yellowgem_scene = false;
				}
				
				if (dragobj.orangegem_scene) {
					showbook = false;
					ConfrontationCameraScript.animatorStopValueCondition = 0;
					Application.LoadLevelAdditive("BattleSceneRomanvsGoths");
					dragobj.orangegem_scene = false;
				}
				
				if (dragobj.ygbrgem_scene) {
					showbook = false;
					directional_light.SetActive(false);
					Application.LoadLevelAdditive("Pyramid_scene");
					dragobj.ygbrgem_scene = false;
				}
				opencutscene = false;
			}
		}

		//for showing line around cube
		if (dragobj.white) {
			// The white gem skips the fire animation: it lights only cube 25 and starts the
			// cutscene at once.
			linecube [25].SetActive (true);
			openbook = true;
			opencutscene = true;
			dragobj.white = false;
		}

	
		// Only one branch runs per frame, in this order. Each spawns its prefabs into the matching
		// fire slots, parents them under the object named for the colour, clears its drop flag and
		// marks its line for lighting.
		if (dragobj.yellowgem) {
			//for yellow items
			fire [13] = (GameObject)Instantiate (fireline [13], new Vector3 (0.055f, 0, 0.045f), new Quaternion ());
			fire [14] = (GameObject)Instantiate (fireline [14], new Vector3 (0.055f, 0, 0.045f), new Quaternion ());
			fire [15] = (GameObject)Instantiate (fireline [15], new Vector3 (0.055f, 0, 0.045f), new Quaternion ());
			fire [16] = (GameObject)Instantiate (fireline [16], new Vector3 (0.055f, 0, 0.045f), new Quaternion ());
			fire [17] = (GameObject)Instantiate (fireline [17], new Vector3 (0.055f, 0, 0.045f), new Quaternion ());
			
			// The first segment is reparented through this variable and the rest directly; all end
			// up under the same object.
			Transform parentTransf = fire [13].transform;
			// The segments are parented under the scene object with this exact name, so
			// GameObject.Find throws if that object is missing.
			Transform childTransf = GameObject.Find ("Yellow").transform;
			fire [17].transform.parent = childTransf;
			fire [16].transform.parent = childTransf;
			fire [15].transform.parent = childTransf;
			fire [14].transform.parent = childTransf;
			parentTransf.parent = childTransf;
			
			dragobj.yellowgem=false;
			yellowline=true;
			playfireanim=true;
		} else if (dragobj.Yellow__Green_Black_RedGem) {
			//for 2nd items pyramid
			fire [1] = (GameObject)Instantiate (fireline [1], new Vector3 (0.055f, 0, 0.045f), new Quaternion ());		
			fire [2] = (GameObject)Instantiate (fireline [2], new Vector3 (0.03f, 0, 0), new Quaternion ());		
			fire [3] = (GameObject)Instantiate (fireline [3], new Vector3 (0.055f, 0, -0.045f), new Quaternion ());
			
			Transform parentTransf = fire [1].transform;
			Transform childTransf = GameObject.Find ("Yellow__Green_Black_Red").transform;
			fire [3].transform.parent = childTransf;
			fire [2].transform.parent = childTransf;
			parentTransf.parent = childTransf;

			dragobj.Yellow__Green_Black_RedGem=false;
			ygbrline=true;
			playfireanim=true;
		} else if (dragobj.purple) {
			//for purple items
			fire [4] = (GameObject)Instantiate (fireline [4], new Vector3 (0.055f, 0, 0.045f), new Quaternion ());
			fire [5] = (GameObject)Instantiate (fireline [5], new Vector3 (0.055f, 0, 0.045f), new Quaternion ());
			fire [6] = (GameObject)Instantiate (fireline [6], new Vector3 (0.055f, 0, 0.045f), new Quaternion ());
			
			Transform parentTransf = fire [4].transform;
			Transform childTransf = GameObject.Find ("Purple").transform;
			fire [6].transform.parent = childTransf;
			fire [5].transform.parent = childTransf;
			parentTransf.parent = childTransf;

			dragobj.purple=false;
			purpleline=true;
			playfireanim=true;
		} else if (dragobj.orange) {
			//for ORANGE items
			fire [7] = (GameObject)Instantiate (fireline [7], new Vector3 (0.055f, 0, 0.045f), new Quaternion ());
			fire [8] = (GameObject)Instantiate (fireline [8], new Vector3 (0.055f, 0, 0.045f), new Quaternion ());
			fire [9] = (GameObject)Instantiate (fireline [9], new Vector3 (0.055f, 0, 0.045f), new Quaternion ());
			
			Transform parentTransf = fire [7].transform;
			Transform childTransf = GameObject.Find ("Orange").transform;
			fire [9].transform.parent = childTransf;
			fire [8].transform.parent = childTransf;
			parentTransf.parent = childTransf;
			
			dragobj.orange=false;
			orangeline=true;
			playfireanim=true;
		} else if (dragobj.green) {
			//for GREEN items
			fire [10] = (GameObject)Instantiate (fireline [10], new Vector3 (0.055f, 0, 0.045f), new Quaternion ());
			fire [11] = (GameObject)Instantiate (fireline [11], new Vector3 (0.055f, 0, 0.045f), new Quaternion ());
			fire [12] = (GameObject)Instantiate (fireline [12], new Vector3 (0.055f, 0, 0.045f), new Quaternion ());
			
			Transform parentTransf = fire [10].transform;
			Transform childTransf = GameObject.Find ("Green").transform;
			fire [12].transform.parent = childTransf;
			fire [11].transform.parent = childTransf;
			parentTransf.parent = childTransf;
			
			dragobj.green=false;
			greenline=true;
			playfireanim=true;
		} else if (dragobj.red) {
			//for RED items
			fire [18] = (GameObject)Instantiate (fireline [18], new Vector3 (0.055f, 0, 0.045f), new Quaternion ());
			fire [19] = (GameObject)Instantiate (fireline [19], new Vector3 (0.055f, 0, 0.045f), new Quaternion ());
			
			Transform parentTransf = fire [18].transform;
			Transform childTransf = GameObject.Find ("Red").transform;
			fire [19].transform.parent = childTransf;
			parentTransf.parent = childTransf;
			
			dragobj.red=false;
			redline=true;
			playfireanim=true;
		} else if (dragobj.blue) {
			//for BLUE items
			fire [20] = (GameObject)Instantiate (fireline [20], new Vector3 (0.055f, 0, 0.045f), new Quaternion ());
			fire [21] = (GameObject)Instantiate (fireline [21], new Vector3 (0.055f, 0, 0.045f), new Quaternion ());
			
			Transform parentTransf = fire [20].transform;
			Transform childTransf = GameObject.Find ("Blue").transform;
			fire [21].transform.parent = childTransf;
			parentTransf.parent = childTransf;
			
			dragobj.blue=false;
			blueline=true;
			playfireanim=true;
		} else if (dragobj.black) {
			//for BLACK items
			fire [22] = (GameObject)Instantiate (fireline [22], new Vector3 (0.055f, 0, 0.045f), new Quaternion ());
			fire [23] = (GameObject)Instantiate (fireline [23], new Vector3 (0.055f, 0, 0.045f), new Quaternion ());
			
			Transform parentTransf = fire [22].transform;
			Transform childTransf = GameObject.Find ("Black").transform;
			fire [23].transform.parent = childTransf;
			parentTransf.parent = childTransf;
			
			dragobj.black=false;
			blackline=true;
			playfireanim=true;
		} else if (dragobj.silver) {
			//for SILVER items
			fire [24] = (GameObject)Instantiate (fireline [24], new Vector3 (0.055f, 0, 0.045f), new Quaternion ());
			fire [25] = (GameObject)Instantiate (fireline [25], new Vector3 (0.055f, 0, 0.045f), new Quaternion ());
			
			Transform parentTransf = fire [24].transform;
			Transform childTransf = GameObject.Find ("Silver").transform;
			fire [25].transform.parent = childTransf;
			parentTransf.parent = childTransf;
			
			dragobj.silver=false;
			silverline=true;
			playfireanim=true;
		}
	
		//particle system for fire trapping
		if (playfireanim) {
			// Both clocks advance only during the animation; timer is zeroed after each wave, time
			// only at teardown.
			timer += Time.deltaTime;
			time += Time.deltaTime;
			if (time < 3f) {
				if (timer > 0.1f) {
					// Each wave looks up slots 1 to 25 by the name Unity gives a clone, and every
					// object found gets a fireline[0] particle at its current position.
					Vector3[] tempPos = new Vector3[26];
					for (int i=1; i<26; i++) {
						particle_name = "Fire particle" + i + "(Clone)";
						if (GameObject.Find (particle_name)) {
							tempPos [i] = GameObject.Find (particle_name).transform.position;
							AllFires.Add ((GameObject)Instantiate (fireline [0], tempPos [i], new Quaternion ()));
						}
					}
					timer = 0;
				}
			} else {

				// The line flags are never cleared, so lines from earlier drops are lit again on
				// each later animation.
				if (ygbrline) {
					linecube [0].SetActive (true);
					linecube [1].SetActive (true);
					linecube [2].SetActive (true);
				}

				if (yellowline) {
					linecube [12].SetActive (true);
					linecube [13].SetActive (true);
					linecube [14].SetActive (true);
					linecube [15].SetActive (true);
					linecube [16].SetActive (true);
				}

				if (purpleline) {
					linecube [3].SetActive (true);
					linecube [4].SetActive (true);
					linecube [5].SetActive (true);
				}
				
				if (redline) {
					linecube [17].SetActive (true);
					linecube [18].SetActive (true);
				}
				
				if (blueline) {
					linecube [19].SetActive (true);
					linecube [20].SetActive (true);
				}

				if (orangeline) {
					linecube [6].SetActive (true);
					linecube [7].SetActive (true);
					linecube [8].SetActive (true);
				}

				if (greenline) {
					linecube [9].SetActive (true);
					linecube [10].SetActive (true);
					linecube [11].SetActive (true);
				}
				
				if (blackline) {
					linecube [21].SetActive (true);
					linecube [22].SetActive (true);
				}
				
				if (silverline) {
					linecube [23].SetActive (true);
					linecube [24].SetActive (true);
				}

				// timer is not zeroed in this phase, so once it is past 0.1 s one particle is
				// destroyed per frame.
				if (timer > 0.1f) {
					if (counter < AllFires.Count) {
						Destroy (AllFires [counter]);
						counter++;
						if (counter == AllFires.Count) {
							// When the last particle is gone, the segments are destroyed, the
							// counters reset and the cutscene starts with openbook set.
							for (int i=1; i<26; i++) {
								if (fire [i]) {
									Destroy (fire [i]);
								}
								
							}
						
							AllFires.Clear ();
							playfireanim = false;
							time = 0;
							counter = 0;
							openbook = true;
							opencutscene = true;
							openbooktimer = 0;
						}
						
					}
				}
			}
		}
	}
}
