/*
 * Hands the gray sequence from this object to Gray2Item. An animation event writes its argument
 * into the shared check, and when that reads 2, Update starts a coroutine that sets it to 3, hides
 * this object and enables Gray2Item with its animator.
 */
using UnityEngine;
using System.Collections;

public class GrayItem1AnimationAndEventScript : MonoBehaviour {

    public GameObject Gray2Item;
    public Animator Gray2ItemAnimator;

    public static float gray1AnimationEventCheck = 0;
    IEnumerator GrayItem2PreWait()
    {
        gray1AnimationEventCheck = 3;
        this.gameObject.SetActive(false);
        Gray2Item.SetActive(true);
        Gray2ItemAnimator.enabled = true;
        yield return null;
    }

    // Update is called once per frame
    void Update() {

        if (gray1AnimationEventCheck == 2)
        {
            StartCoroutine(GrayItem2PreWait());
        }
    }

    void Gray1AnimationEvent(float a)
    {
        gray1AnimationEventCheck = a;
    }
}
