/*
 * Plays footstep sounds as the character moves and shows a heartbeat object when health is low. A
 * step is counted when the controller is enabled and the object is more than 1.75 units from the
 * last step position. PlayAudio then alternates between two clips, choosing the pair from the
 * loaded level name, the saved beachCPcount and MegaBookExt.startmegabook.
 */
using UnityEngine;

public class BeachMovementSound : MonoBehaviour {

	public CharacterController cp;

    // for audio
    public AudioClip step1, step2;
    public AudioClip Bstep1, Bstep2;
    // for heart bit
    public GameObject HeartBeat ;
    public Vector3 pos;
    /// <summary>
    /// i alternates between 1 and 2 to pick the first or second clip of a pair. It is shared by
    /// every pair, so the alternation carries over when the pair changes.
    /// </summary>
    int i;
    void Start()
    {
		pos = transform.position;
        i = 1;
    }

    void Update()
    {
		// Distance is measured from the last step, not the last frame. Moving 0.5 units per frame
		// plays a step on the fourth frame, because 2.0 > 1.75.
		if(cp.enabled && Vector3.Distance(transform.position, pos)>1.75f){
			pos = transform.position;
			PlayAudio();
		}

		// The heartbeat shows at 0.35 health or less, read from the shared
		// DestroyScript.playerhealth.
		if (DestroyScript.playerhealth <= 0.35f)
        {
            HeartBeat.SetActive(true);
        }

        else
        {
            HeartBeat.SetActive(false);
        }
    }
    void PlayAudio()
    {
        if (Application.loadedLevelName == "Beach")
        {
            if (i == 1)
            {
                audio.PlayOneShot(Bstep1);
                i = 2;
            }
            else if (i == 2)
            {
                audio.PlayOneShot(Bstep2);
                i = 1;
            }
        }

        else
        {
            // Outside Beach, steps play only in Beach 1 and only while startmegabook is not set.
            // Checkpoint counts 1 and 2 use step1 and step2, count 3 uses the beach clips, and any
            // other count plays nothing.
            if ((PlayerPrefs.GetInt("beachCPcount") == 1 || PlayerPrefs.GetInt("beachCPcount") == 2) && Application.loadedLevelName == "Beach 1" && MegaBookExt.startmegabook != true)
            {
                if (i == 1)
                {
                    audio.PlayOneShot(step1);
                    i = 2;
                }
                else if (i == 2)
                {
                    audio.PlayOneShot(step2);
                    i = 1;
                }
            }

            if (PlayerPrefs.GetInt("beachCPcount") == 3 && Application.loadedLevelName == "Beach 1" && MegaBookExt.startmegabook != true)
            {
                if (i == 1)
                {
                    audio.PlayOneShot(Bstep1);
                    i = 2;
                }
                else if (i == 2)
                {
                    audio.PlayOneShot(Bstep2);
                    i = 1;
                }
            }
        }
    }
}
