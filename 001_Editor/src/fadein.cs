/*
 * Fades the material's alpha by 0.01 each frame and deactivates the object near zero; while
 * dragobj.white is set it fades faster, then resets to opaque.
 */
using UnityEngine;

public class fadein : MonoBehaviour
{
	private Color color;
	private float timer;

	void Start ()
	{
		color = gameObject.renderer.material.color;
	}

	void Update ()
	{
		// Color is a struct, so each change is written back.
		color.a -= 0.01f;
		gameObject.renderer.material.color = color;
		
		if (color.a < 0.001f) {
			gameObject.SetActive(false);
		}

		if (dragobj.white) {
			timer += Time.deltaTime;
			if (color.a > 0.01f) {
				if (timer > 0.05f) {
					color.a -= 0.04f;
					gameObject.renderer.material.color = color;
					timer = 0;
				}
			} else {
				color.a = 1;
				gameObject.renderer.material.color = color;
				dragobj.white = false;
			}
		}
	}
}
