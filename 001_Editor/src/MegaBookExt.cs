/*
 * On click, when no inventory, popup or cutscene is active, stores the scene index and the fp and
 * walkcam transforms in static fields, saves the inventory through MegaBookInv, sets the megabook
 * preference to 2 and loads the Book scene. Static fields outlive the load, so OnBack can use them
 * to return here.
 */
using UnityEngine;

public class MegaBookExt : MonoBehaviour
{
	public GameObject fp;
	public GameObject walkcam;
	public bool showed = false;
	public static int megabookscene;
	public static Vector3 fpPos;
	public static Vector3 fpRot;
	public static Vector3 walkcamPos;
	public static Vector3 walkcamRot;
	public static bool startmegabook;

	
	
	public GameObject inventory;
	
	
	public GameObject inventorypopup;
	
	
	public MegaBookInv megabook;
	
	
	void Start()
		{
			
		}
	
	
	void Update()
	{
		
	}
	
	public void OnClick()
		{
			if (!inventory.activeSelf && !inventorypopup.activeSelf && !Cutscenes.cutscene)
			{
			
				megabookscene = Application.loadedLevel;
				
				fpPos = fp.transform.position;
				fpRot = fp.transform.eulerAngles;
				
				walkcamPos = walkcam.transform.position;
				walkcamRot = walkcam.transform.eulerAngles;
				
					startmegabook = true;
					
					megabook.SaveInv();
						
					PlayerPrefs.SetInt("megabook", 2);
					
					Application.LoadLevel("Book");
			
			}
		}
}
