/*
 * Draws a full-screen hurt overlay in `OnGUI` while the shared static `playerhurt` is set.
 * `opacity` fades by 0.25 per second, so a start value of 0.75 clears in about 3 seconds and then
 * turns the flag off.
 */
using UnityEngine;

public class ArcadiaCamScript : MonoBehaviour {

	public Texture2D tex2;
	public static float opacity;
	public static bool playerhurt;
	private Color col;

	// Use this for initialization
	void Start () {
		playerhurt = false;
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnGUI(){
		if(playerhurt){
			// `OnGUI` runs several times per frame, so the fade is applied only on `Repaint`. This
			// keeps it to one step per frame.
			if (Event.current.type == EventType.Repaint)
				opacity -= 0.25f*Time.deltaTime;
			col = GUI.color;
			col.a = opacity;
			GUI.color = col;
			GUI.DrawTexture(new Rect(0,0, Screen.width, Screen.height), tex2, ScaleMode.StretchToFill, true);
			if(opacity <= 0){
				playerhurt = false;
			}
		}
	}
}
