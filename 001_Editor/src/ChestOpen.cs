using UnityEngine;
//*************Script Controls the lid of the Chest when the buttons are activated
//************************************************************
public class ChestOpen : MonoBehaviour
{
	public GameObject[] buttons;
	ButtonScript[] buttonscripts;
	int i;

	bool buttonsclicked;

	//variable for opening chest
	public GameObject lid,chest;
	Vector3 rotation;
	float rotationlimit;
	float rotationspeed;
	bool lidopen;
	bool playchestopen;
	public Collider lettercollider, coincollider;
	float opentime;

	void Start()
	{
		// Each entry in buttons must carry a ButtonScript, or the test below throws.
		buttonscripts = new ButtonScript[buttons.Length];
		i=0;
		foreach(GameObject go in buttons){
			buttonscripts[i] = go.GetComponent<ButtonScript>();
			i++;
		}
		buttonsclicked = false;
		rotation = new Vector3(0,0,0);
		rotationlimit = 100;
		rotationspeed = 170;
		lidopen = false;
	}
	
	
	void Update ()
	{
		// The test stops once every button is clicked, so the solve logic runs on a single frame.
		if(!buttonsclicked)
        	TestButtons();
		OpenLid();
	}		


    //========Checks if all buttons are clicked
	void TestButtons()
	{
		// Starts as true and becomes false if any button is unclicked. An empty array counts as
		// solved.
		buttonsclicked = true;
        opentime = Time.time;
		foreach(ButtonScript bs in buttonscripts){
			if(!bs.clicked){
				buttonsclicked = false;
				break;
			}
		}
        if (buttonsclicked)
		{ 
			if(!lettercollider.enabled){
				lettercollider.enabled = true;
			}

			coincollider.enabled = true;

			if(!playchestopen){
				playchestopen = true;
				AudioInventoryObj.chestopen = true;
			}

            if (Debug.isDebugBuild)
				Debug.Log("Three Buttons are clicked . Chest is open. ");

            // Solving the puzzle is optional and depends on that component being present.
            if (GetComponent<PuzzleElementController>() != null)
            {
                GetComponent<PuzzleElementController>().SolvePuzzle();
            }
        }
	}
		
    //============script that makes the lid of the chest rotate in x axis and stop at 100 degree
	void OpenLid() 
    {
		if(buttonsclicked && !lidopen)
		{
			// The camera travel starts only once. The tag picks which chest camera flag is set.
			if(!chest.GetComponent<ChestCamBehaviour>().travel){
				chest.GetComponent<ChestCamBehaviour>().travel=true;
				chest.GetComponent<ChestCamBehaviour>().starttime=Time.time;
				if(tag=="chest1")
					FirstPersonView.chestcam = true;
				else if(tag=="chest2")
					FirstPersonView.chest2cam = true;
			}
			// Speed starts at 170 degrees per second and drops 2.5% every thirtieth of a second, so
			// the lid swings as far at any frame rate. The lid stops once it passes 100 degrees.
			rotation.x+=rotationspeed*Time.deltaTime;
            rotationspeed -= 0.025f * 30 * Time.deltaTime * rotationspeed;
			lid.transform.rotation = Quaternion.Euler(rotation);
			if(rotation.x > rotationlimit)
				lidopen=true;
		}
	}
}
