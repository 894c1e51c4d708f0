using UnityEngine;
//*************Script That calls the hurt animation if playerhurt is set true

public class HurtRedDecal : MonoBehaviour
{
    public static bool playerhurt;

    public static float opacity;
    Color col;

    public Texture2D tex2;
	// Use this for initialization
	void Start ()
    {
	
	}

	// Update is called once per frame
    void Update()
    {

	}
    //========If playerhurt is activated then hurt animation is started
    void OnGUI()
    {
        if (playerhurt)
        {
            // Starting at 0.75 and fading at 0.25 per second, the overlay lasts about 3 seconds.
            if (Event.current.type == EventType.Repaint)
                opacity -= 0.25f * Time.deltaTime;
            col = GUI.color;
            col.a = opacity;
            GUI.color = col;
            GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), tex2, ScaleMode.StretchToFill, true);
            if (opacity <= 0)
            {
                // Opacity is left at or below zero until the next hit sets it again.
                playerhurt = false;
            }
        }
    }
}
