/*
 * Draws tex over the whole screen and fades it out from 0.75 alpha each time the object is
 * enabled.
 */
using UnityEngine;

public class FadeInBehaviour : MonoBehaviour {

    public Texture2D tex;
    private bool transit;
    private float opacity;
    private Color col;

    void OnEnable()
    {
        transit = true;
        opacity = 0.75f;
    }

    void OnGUI()
    {
        if (transit)
        {
            // Only Repaint events lower the opacity, because OnGUI can run several times per
            // frame; at 0.25 per second the fade lasts 3 seconds.
            if (Event.current.type == EventType.Repaint)
                opacity -= 0.25f * Time.deltaTime;
            col = GUI.color;
            col.a = opacity;
            GUI.color = col;
            GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), tex, ScaleMode.StretchToFill, true, 0);
            if (opacity <= 0.0f)
            {
                transit = false;
            }
        }
    }

	// Use this for initialization
	void  Start (){

	}
	
	// Update is called once per frame
	void  Update (){

	}
}
