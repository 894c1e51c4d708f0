using UnityEngine;

public class GirlCharacterScaryItem14Script : MonoBehaviour {

    public static float GirlCharacterScaryItem14EventValue = 0;

    // Use this for initialization
    void Start() {

    }

    // Update is called once per frame
    void Update() {

    }

    /// <summary>
    /// Animation event callback. It stores the event's float for other scripts to read.
    /// </summary>
    void GirlCharacterScareItem14Event(float a)
    {
        GirlCharacterScaryItem14EventValue = a;
    }
}
