/*
 * Draws a 32-by-32 texture button at the screen's bottom-left on each GUI pass.
 */
using UnityEngine;

public class CrossExitButtonSecretaryCabinetScript : MonoBehaviour {
	
	public Texture btnTexture;
	public GameObject cam1;
	public GameObject SecretaryCamera;
	
void OnGUI()
    {
        // Without a texture, drawing is skipped, and debug builds log an error.
        if(!btnTexture)
        {
            if(Debug.isDebugBuild)
                Debug.LogError("Please assign a texture on the inspector! X(cross/Exit) mark!");
            return;
        }
 
        // A y of Screen.height - 32 keeps the button flush with the bottom edge at any resolution.
        if(GUI.Button(new Rect(0,Screen.height - 32,32,32), btnTexture, GUIStyle.none))
        {
        }
    }
}
