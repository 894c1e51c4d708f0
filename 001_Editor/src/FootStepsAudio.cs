/*
 * Plays a footstep sound each time the character, with its CharacterController enabled, has moved
 * more than 1.25 units from the last step position. Steps alternate between two clips, or use the
 * water clip while the water trigger reports contact. The heartbeat object is shown while the
 * shared player health is at or below 0.35.
 */
using UnityEngine;

public class FootStepsAudio : MonoBehaviour {

    public CharacterController cp;
    public AudioClip step1;
    public AudioClip step2;
    public GameObject HeartBeat;
    public Vector3 pos;
    public AudioClip waterStep;
    public CharacterWaterTriggerScript cwtScript;
    /// <summary>
    /// Holds 1 or 2 to alternate step1 and step2; water steps leave it unchanged.
    /// </summary>
    int i;

    // Use this for initialization
    void Start () {
        pos = transform.position;
        i = 1;
    }

    // Update is called once per frame
    void Update () {
        if (cp.enabled && Vector3.Distance(transform.position, pos) > 1.25f)
        {
            // Resetting the reference point means the next step needs another 1.25 units of
            // travel.
            pos = transform.position;
            PlayAudio();
        }
        if (DestroyScript.playerhealth <= 0.35f)
            HeartBeat.SetActive(true);
        else
            HeartBeat.SetActive(false);
    }
    void PlayAudio()
    {
        if(cwtScript!=null && cwtScript.isCollide)
        {
            audio.PlayOneShot(waterStep);
        }
       else if (i == 1)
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
}
