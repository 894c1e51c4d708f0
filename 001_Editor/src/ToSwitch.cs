/*
 * Cycles through thirteen scene objects, showing one at a time and advancing on each click on this
 * object, and holds the scene camera at its starting position while the mouse button is down.
 * Start records the camera position. The mouse handlers only change count and cameraReset, and
 * Update reads both every frame to move the camera and choose the active object. Visibility is
 * reapplied every frame rather than once per click, so another script that toggles these objects
 * is overridden on the next Update.
 */
using UnityEngine;

public class ToSwitch : MonoBehaviour {
	/// <summary>
	/// Camera whose position is captured in Start and forced back to it every frame while the mouse
	/// is held on this object.
	/// </summary>
	public GameObject Scenecamera;


	/// <summary>
	/// The thirteen objects below are shown one at a time in field order, key_chestii for count 1
	/// through scroll for count 13.
	/// </summary>
	public GameObject key_chestii;
	public GameObject awl;
	public GameObject axe;

	public GameObject book;
	public GameObject coin;
	public GameObject compass;
	public GameObject gem;
	public GameObject key;
	public GameObject key_chest;
	public GameObject letter;
	public GameObject letter2;
	public GameObject locket;
	public GameObject scroll;
	/// <summary>
	/// Selects which object is visible; valid values run 1 to 13, and 14 is wrapped back to 1 at
	/// the end of Update. A value outside 1 to 14, for instance one set in the Inspector, matches
	/// no branch and leaves the objects as they were, and a value above 14 is never brought back.
	/// </summary>
	public int count = 1;

	/// <summary>
	/// True only between OnMouseDown and OnMouseUp on this object.
	/// </summary>
	public bool cameraReset;
	public Vector3 initialCam;

	/// <summary>
	/// Unity calls this only when the pointer presses on this object's collider. Each press
	/// advances to the next object and starts holding the camera in place.
	/// </summary>
	public void OnMouseDown () {
		cameraReset = true;
		count+=1;
	}

	/// <summary>
	/// Releasing ends the hold, so the camera is not moved again until the next press.
	/// </summary>
	public void OnMouseUp () {
		cameraReset = false;
	}
	/// <summary>
	/// Captures the camera position once, so a reset always returns to where the camera stood when
	/// the scene began, not where it was at the click.
	/// </summary>
	void Start () {
		initialCam = Scenecamera.transform.position;

	
	}
	
	// Update is called once per frame
	void Update () {

		// Reassigned every frame while held, so any other movement of the camera during the press
		// is undone on the next Update.
		if (cameraReset) {
			Scenecamera.transform.position = initialCam;
		}


        //check if the count variable is equal to a certain number
        if (count == 1)
        {
            //turns on one object
            key_chestii.SetActive(true);
            // Every branch sets all thirteen objects explicitly, so exactly one is active whatever
            // was visible before; count 2, for example, hides the key_chestii left on from count 1
            // and shows awl.
            awl.SetActive(false);
            axe.SetActive(false);
            book.SetActive(false);
            coin.SetActive(false);
            compass.SetActive(false);
            gem.SetActive(false);
            key.SetActive(false);
            key_chest.SetActive(false);
            letter.SetActive(false);
            letter2.SetActive(false);
            locket.SetActive(false);
            scroll.SetActive(false);
        }
        else if (count == 2)
        {
            //turns on one object
            key_chestii.SetActive(false);
            awl.SetActive(true);
            axe.SetActive(false);
            book.SetActive(false);
            coin.SetActive(false);
            compass.SetActive(false);
            gem.SetActive(false);
            key.SetActive(false);
            key_chest.SetActive(false);
            letter.SetActive(false);
            letter2.SetActive(false);
            locket.SetActive(false);
            scroll.SetActive(false);
        }
        else if (count == 3)
        {
            //turns on one object
            key_chestii.SetActive(false);
            awl.SetActive(false);
            axe.SetActive(true);
            book.SetActive(false);
            coin.SetActive(false);
            compass.SetActive(false);
            gem.SetActive(false);
            key.SetActive(false);
            key_chest.SetActive(false);
            letter.SetActive(false);
            letter2.SetActive(false);
            locket.SetActive(false);
            scroll.SetActive(false);
        }
        else if (count == 4)
        {
            //turns on one object
            key_chestii.SetActive(false);
            awl.SetActive(false);
            axe.SetActive(false);
            book.SetActive(true);
            coin.SetActive(false);
            compass.SetActive(false);
            gem.SetActive(false);
            key.SetActive(false);
            key_chest.SetActive(false);
            letter.SetActive(false);
            letter2.SetActive(false);
            locket.SetActive(false);
            scroll.SetActive(false);
        }
        else if (count == 5)
        {
            //turns on one object
            key_chestii.SetActive(false);
            awl.SetActive(false);
            axe.SetActive(false);
            book.SetActive(false);
            coin.SetActive(true);
            compass.SetActive(false);
            gem.SetActive(false);
            key.SetActive(false);
            key_chest.SetActive(false);
            letter.SetActive(false);
            letter2.SetActive(false);
            locket.SetActive(false);
            scroll.SetActive(false);
        }
        else if (count == 6)
        {
            //turns on one object
            key_chestii.SetActive(false);
            awl.SetActive(false);
            axe.SetActive(false);
            book.SetActive(false);
            coin.SetActive(false);
            compass.SetActive(true);
            gem.SetActive(false);
            key.SetActive(false);
            key_chest.SetActive(false);
            letter.SetActive(false);
            letter2.SetActive(false);
            locket.SetActive(false);
            scroll.SetActive(false);
        }
        else if (count == 7)
        {
            //turns on one object
            key_chestii.SetActive(false);
            awl.SetActive(false);
            axe.SetActive(false);
            book.SetActive(false);
            coin.SetActive(false);
            compass.SetActive(false);
            gem.SetActive(true);
            key.SetActive(false);
            key_chest.SetActive(false);
            letter.SetActive(false);
            letter2.SetActive(false);
            locket.SetActive(false);
            scroll.SetActive(false);
        }
        else if (count == 8)
        {
            //turns on one object
            key_chestii.SetActive(false);
            awl.SetActive(false);
            axe.SetActive(false);
            book.SetActive(false);
            coin.SetActive(false);
            compass.SetActive(false);
            gem.SetActive(false);
            key.SetActive(true);
            key_chest.SetActive(false);
            letter.SetActive(false);
            letter2.SetActive(false);
            locket.SetActive(false);
            scroll.SetActive(false);
        }
        else if (count == 9)
        {
            //turns on one object
            key_chestii.SetActive(false);
            awl.SetActive(false);
            axe.SetActive(false);
            book.SetActive(false);
            coin.SetActive(false);
            compass.SetActive(false);
            gem.SetActive(false);
            key.SetActive(false);
            key_chest.SetActive(true);
            letter.SetActive(false);
            letter2.SetActive(false);
            locket.SetActive(false);
            scroll.SetActive(false);
        }
        else if (count == 10)
        {
            //turns on one object
            key_chestii.SetActive(false);
            awl.SetActive(false);
            axe.SetActive(false);
            book.SetActive(false);
            coin.SetActive(false);
            compass.SetActive(false);
            gem.SetActive(false);
            key.SetActive(false);
            key_chest.SetActive(false);
            letter.SetActive(true);
            letter2.SetActive(false);
            locket.SetActive(false);
            scroll.SetActive(false);
        }
        else if (count == 11)
        {
            //turns on one object
            key_chestii.SetActive(false);
            awl.SetActive(false);
            axe.SetActive(false);
            book.SetActive(false);
            coin.SetActive(false);
            compass.SetActive(false);
            gem.SetActive(false);
            key.SetActive(false);
            key_chest.SetActive(false);
            letter.SetActive(false);
            letter2.SetActive(true);
            locket.SetActive(false);
            scroll.SetActive(false);
        }
        else if (count == 12)
        {
            //turns on one object
            key_chestii.SetActive(false);
            awl.SetActive(false);
            axe.SetActive(false);
            book.SetActive(false);
            coin.SetActive(false);
            compass.SetActive(false);
            gem.SetActive(false);
            key.SetActive(false);
            key_chest.SetActive(false);
            letter.SetActive(false);
            letter2.SetActive(false);
            locket.SetActive(true);
            scroll.SetActive(false);
        }
        else if (count == 13)
        {
            //turns on one object
            key_chestii.SetActive(false);
            awl.SetActive(false);
            axe.SetActive(false);
            book.SetActive(false);
            coin.SetActive(false);
            compass.SetActive(false);
            gem.SetActive(false);
            key.SetActive(false);
            key_chest.SetActive(false);
            letter.SetActive(false);
            letter2.SetActive(false);
            locket.SetActive(false);
            // Last object in the cycle; the next click raises count to 14.
            scroll.SetActive(true);
        }
        // Checked after the chain, so on the frame count reaches 14 nothing is changed and scroll
        // stays visible; the next frame then matches count 1 and shows key_chestii again. Thirteen
        // clicks from the start thus lead back to the first object.
        if (count == 14) { count = 1; }
    }

}
