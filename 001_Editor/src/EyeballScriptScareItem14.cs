/*
 * Plays the audio once when the shared gray2 check hits 10, then moves it to 11 so it won't
 * replay; an animation event stores its argument in eyeballAnimationEventDone.
 */
using UnityEngine;

public class EyeballScriptScareItem14 : MonoBehaviour {

    public static float eyeballAnimationEventDone = 0;

    // Update is called once per frame
    void Update() {
        if (GrayItem2AnimationAndEventScript.gray2AnimationEventCheck == 10)
        {
            audio.Play();
            GrayItem2AnimationAndEventScript.gray2AnimationEventCheck = 11;
        }
    }

    void EyeBallAnimationEvent(float a)
    {
        eyeballAnimationEventDone = a;
    }
}
