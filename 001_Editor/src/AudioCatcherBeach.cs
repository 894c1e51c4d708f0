/*
 * Each frame, this object moves onto the first active camera in cams, so anything attached to it
 * follows the current view. It then switches beach ambience objects based on the saved beachLoad
 * and beachCPcount values while the Beach level is loaded. The play1 and play2 flags make the
 * second and third ambience switches happen once each.
 */
using UnityEngine;

public class AudioCatcherBeach : MonoBehaviour
{

    public GameObject[] cams;

    public GameObject beach1Ambience, beach2Ambience , beach3Ambience;
    public bool play1, play2 ;
    // Use this for initialization
	void Start ()
    {
	}
    // Update is called once per frame
    void Update()
    {
        // The order of cams sets priority: the first non-null active camera wins and the loop
        // stops.
        foreach (GameObject go in cams)
        {
            if (go != null && go.activeSelf)
            {
                transform.position = go.transform.position;
                transform.rotation = go.transform.rotation;
                break;
            }
        }
        if (PlayerPrefs.GetInt("beachLoad") == 1 && Application.loadedLevelName == "Beach")
        {
            beach1Ambience.SetActive(true);
        }
        else if (PlayerPrefs.GetInt("beachLoad") == 2 && Application.loadedLevelName == "Beach" && PlayerPrefs.GetInt("beachCPcount") != 3 && play1 == false )
        {
            play1 = true;
            beach2Ambience.SetActive(true);  

        }
        else if (PlayerPrefs.GetInt("beachLoad") == 2 && Application.loadedLevelName == "Beach" && (PlayerPrefs.GetInt("beachCPcount") != 1)  && (PlayerPrefs.GetInt("beachCPcount") != 2)  && play2 == false)
        {
            // With beachCPcount at 3, the previous branch is never taken. So this branch hides
            // ambience 2 and shows ambience 3, once.
            play2 = true;
            beach2Ambience.SetActive(false);
            beach3Ambience.SetActive(true);
        }

    }
}
