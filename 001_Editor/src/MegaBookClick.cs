using UnityEngine;

public class MegaBookClick : MonoBehaviour {

    public GameObject fallCam, fallanimCam, fp, walkcam;
    public bool showed;
    public static int megabookscene;
    public static Vector3 fpPos;
    public static Vector3 fpRot;
    public static Vector3 walkcamPos;
    public static Vector3 walkcamRot;
    public static bool startmegabook;
    public GameObject inventory, inventorypopup;

    public MegaBookInv megabook;

    void Start ()
    {
    }

    void Update()
    {
        // Checked every frame; the showed flag makes this block run only once, after both fall
        // cameras are off and fp is active.
        if (!fallCam.activeSelf && !fallanimCam.activeSelf && fp.activeSelf && !showed)
        {
            gameObject.SetActive(true);
            showed = true;
        }
    }


	public void OnClick()
    {
        // Clicks are ignored while the inventory, its popup or a cutscene is showing.
        if (!inventory.activeSelf && !inventorypopup.activeSelf && !Cutscenes.cutscene)
        {
            // Static fields outlive the level load, so the current scene index and the fp and
            // walkcam poses stay readable after "Book" loads.
            megabookscene = Application.loadedLevel;
            fpPos = fp.transform.position;
            fpRot = fp.transform.eulerAngles;
            walkcamPos = walkcam.transform.position;
            walkcamRot = walkcam.transform.eulerAngles;
            startmegabook = true;
            // The inventory is saved and the "megabook" flag stored before LoadLevel replaces this
            // scene.
            megabook.SaveInv();
            PlayerPrefs.SetInt("megabook", 1);
            Application.LoadLevel("Book");
        }
    }
}
