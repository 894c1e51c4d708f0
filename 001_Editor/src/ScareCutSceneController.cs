/*
 * Plays a scare cutscene: StartCutScene shows its camera, disables the trigger and sets the
 * animator flag, then two coroutines run together. ReduceHealth drains player health linearly over
 * animation_time, while CloseAnim starts both sounds, then clears the flag, hides the sounds and
 * camera, sets health to zero, and re-enables the trigger after delay_after_one_play_sec.
 */
using UnityEngine;
using System.Collections;

public class ScareCutSceneController : MonoBehaviour
{
    public GameObject thiscam;
    public BoxCollider trigger;
    public Animator animal_animator;
    public string ScareStateTriggerName = "ScareFlag";
    public AudioSource scareSound, womanSound;
    public float animation_time = 3;
    public float delay_after_one_play_sec = 30;


    public bool isOpen;
    bool isPlayedAnimation = false;
	// Use this for initialization
	void Start () {
        thiscam.gameObject.SetActive(false);
	}

	
	// Update is called once per frame
	void Update () {
	    
	}
    public void StartCutScene() {
        thiscam.gameObject.SetActive(true);
        trigger.enabled = false;
        animal_animator.SetBool(ScareStateTriggerName, true);
        StartCoroutine(ReduceHealth(animation_time));
        StartCoroutine(CloseAnim());
    }
    IEnumerator CloseAnim() 
    {
        scareSound.gameObject.SetActive(true);
        // The woman sound starts half a second after the scare sound, so CloseAnim ends the scene
        // animation_time plus 0.5 seconds after it began.
        yield return new WaitForSeconds(0.5f);
        womanSound.gameObject.SetActive(true);
        
        float health = DestroyScript.playerhealth;
        yield return new WaitForSeconds(animation_time);
        animal_animator.SetBool(ScareStateTriggerName, false);
        scareSound.gameObject.SetActive(false);
        womanSound.gameObject.SetActive(false);
        thiscam.SetActive(false);
        // Sets health to exactly zero, since the per-frame drain can stop slightly above or below
        // it.
        DestroyScript.playerhealth = 0;
        yield return new WaitForSeconds(delay_after_one_play_sec);
        trigger.enabled = true;
        isPlayedAnimation = false;
    }

    IEnumerator ReduceHealth(float animation_time) {
        float health = DestroyScript.playerhealth;
        // Rate per second: with 90 health and 3 seconds, 30 health is removed per second, scaled
        // each frame by deltaTime.
        float delta_health = health / animation_time;
        float time = 0;
        while (time < animation_time) {
            time += Time.deltaTime;
            DestroyScript.playerhealth -= Time.deltaTime * delta_health;
            yield return null;
        }
    }
}
