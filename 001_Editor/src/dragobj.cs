/*
 * Lets the player drag a gem at a fixed height. A release inside a trigger whose tag matches the
 * gem's name records the result in static flags and PlayerPrefs for controlfire to act on. Each
 * gem raises its drop flag, sometimes a scene flag, and the coin flag of the next gem, e.g.
 * PurpleGem raises orange_coin and saves no_of_pages 5. The gem then destroys itself.
 */
using UnityEngine;

public class dragobj : MonoBehaviour
{
	public static bool yellowgem, Yellow__Green_Black_RedGem, purple, orange, green, red, blue, black, silver, white;
	public static bool redgem_scene,orangegem_scene,ygbrgem_scene,yellowgem_scene;
	public GameObject white_gem,ygbr_gem,purple_gem,red_gem,blue_gem,silver_gem,yellow_gem,green_gem,black_gem,orange_gem;
	/// <summary>
	/// Tell controlfire which gem to reveal in its closing branch; controlfire clears each one
	/// after use.
	/// </summary>
	public static bool purple_coin,orange_coin,green_coin,yellow_coin,red_coin,blue_coin,black_coin,silver_coin,white_coin;	
	private bool dragging;
	private float distance;
	private float ypos;
	private bool readytodestroy;
	
	void Start ()
	{
		// Dragging keeps the object at this starting height.
		ypos = gameObject.transform.position.y;
	}
	
	void OnMouseDown ()
	{
		// The distance measured at the press sets how far along the mouse ray the gem is held.
		distance = Vector3.Distance (transform.position, Camera.main.transform.position);
		dragging = true;
	}

	void OnMouseUp ()
	{
		dragging = false;
		// A gem released outside its matching trigger simply stays where it was dropped.
		if (readytodestroy) {
			if (name == "YellowGem") {
				yellowgem = true;
				yellowgem_scene=true;
				controlfire.disableslider=true;
				PlayerPrefs.SetInt("totalpages",4);
				// no_of_pages follows the order of controlfire's Start chain, from ygbr 3 to white
				// 21; totalpages rises from 0 to 9 in the same order.
				PlayerPrefs.SetInt("no_of_pages",11);
				red_coin=true;
			}
			
			if (name == "Yellow__Green_Black_RedGem") {
				Yellow__Green_Black_RedGem = true;
				ygbrgem_scene = true;
				controlfire.disableslider=true;
				purple_coin=true;
				PlayerPrefs.SetInt("totalpages",0);
				PlayerPrefs.SetInt("no_of_pages",3);
			}

			if (name == "PurpleGem") {
				purple = true;
				orange_coin=true;
				PlayerPrefs.SetInt("totalpages",1);
				PlayerPrefs.SetInt("no_of_pages",5);
			}
			
			if (name == "OrangeGem") {
				orange = true;
				orangegem_scene=true;
				PlayerPrefs.SetInt("totalpages",2);
				PlayerPrefs.SetInt("no_of_pages",7);
				controlfire.disableslider=true;
				green_coin=true;
			}
			
			if (name == "GreenGem") {
				green = true;
				PlayerPrefs.SetInt("totalpages",3);
				PlayerPrefs.SetInt("no_of_pages",9);
				yellow_coin=true;
			}
			
			if (name == "RedGem") {
				red = true;
				redgem_scene = true;
				PlayerPrefs.SetInt("totalpages",5);
				PlayerPrefs.SetInt("no_of_pages",13);
				controlfire.disableslider=true;
				blue_coin=true;
			}
			
			if (name == "BlueGem") {
				blue = true;
				PlayerPrefs.SetInt("totalpages",6);
				PlayerPrefs.SetInt("no_of_pages",15);
				black_coin=true;
			}
			
			if (name == "BlackGem") {
				black = true;
				PlayerPrefs.SetInt("totalpages",7);
				PlayerPrefs.SetInt("no_of_pages",17);
				silver_coin=true;
			}
			
			if (name == "SilverGem") {
				silver = true;
				PlayerPrefs.SetInt("totalpages",8);
				PlayerPrefs.SetInt("no_of_pages",19);
				white_coin=true;
			}
			
			if (name == "WhiteGem") {
				white = true;
				PlayerPrefs.SetInt("totalpages",9);
				PlayerPrefs.SetInt("no_of_pages",21);
			}
			// Raised for every matched drop, whatever the gem.
			MegaBookControl.buildmesh = true;
			Destroy (gameObject);
		}
	}

	void Update ()
	{
		if (dragging) {
			Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
			Vector3 newPos = ray.GetPoint (distance);
			newPos.y = ypos;
			transform.position = newPos;
		}
	}
	void OnTriggerEnter (Collider trig)
	{
		// && binds tighter than ||, so each line is one tag-and-name pair; only the trigger of the
		// gem's own colour counts.
		if (trig.gameObject.tag == "black" && (name == "BlackGem") 
			|| trig.gameObject.tag == "yellow" && (name == "YellowGem") 
			|| trig.gameObject.tag == "white" && (name == "WhiteGem") 
			|| trig.gameObject.tag == "blue" && (name == "BlueGem") 
			|| trig.gameObject.tag == "green" && (name == "GreenGem") 
			|| trig.gameObject.tag == "orange" && (name == "OrangeGem") 
			|| trig.gameObject.tag == "purple" && (name == "PurpleGem") 
			|| trig.gameObject.tag == "red" && (name == "RedGem") 
			|| trig.gameObject.tag == "silver" && (name == "SilverGem") 
			|| trig.gameObject.tag == "ygbr" && (name == "Yellow__Green_Black_RedGem")){
			readytodestroy=true;
		}
	}
	
	void OnTriggerExit (Collider trig)
	{
		// Leaving the matching trigger before release cancels the drop.
		if (trig.gameObject.tag == "black" && (name == "BlackGem") 
			|| trig.gameObject.tag == "yellow" && (name == "YellowGem") 
			|| trig.gameObject.tag == "white" && (name == "WhiteGem") 
			|| trig.gameObject.tag == "blue" && (name == "BlueGem") 
			|| trig.gameObject.tag == "green" && (name == "GreenGem") 
			|| trig.gameObject.tag == "orange" && (name == "OrangeGem") 
			|| trig.gameObject.tag == "purple" && (name == "PurpleGem") 
			|| trig.gameObject.tag == "red" && (name == "RedGem") 
			|| trig.gameObject.tag == "silver" && (name == "SilverGem") 
			|| trig.gameObject.tag == "ygbr" && (name == "Yellow__Green_Black_RedGem")){
			readytodestroy = false;
		}
	}
}
