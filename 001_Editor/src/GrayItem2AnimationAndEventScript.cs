using UnityEngine;
using System.Collections;

public class GrayItem2AnimationAndEventScript : MonoBehaviour {

    public GameObject Eyeball;

    public static float gray2AnimationEventCheck = 0;
    IEnumerator EyeballPreWait()
    {
        // The value 5 holds for one frame before 10 is set.
        gray2AnimationEventCheck = 5; // This Checking Is To Make Sure That Collider Does Not Triggers If Player Is Not Un Transformed
        yield return null;
        // Ten makes EyeballScriptScareItem14 play its sound, which then sets 11.
        gray2AnimationEventCheck = 10;
        Eyeball.SetActive(true);
    }

    void Update() {

        if (gray2AnimationEventCheck == 4)
        {
            StartCoroutine(EyeballPreWait());
        }
    }

    void Gray2AnimationEvent(float a)
    {
        gray2AnimationEventCheck = a;
    }


}
