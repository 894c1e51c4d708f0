/*
 * After each enable, fades the material alpha up toward opacity and then back down, disabling the
 * object once it is nearly transparent.
 */
using UnityEngine;

public class HorusScript : MonoBehaviour {
	
	public float opacity;
	public bool appear;
	private Color col;

	void OnEnable () {
		appear=true;
	}
	
	void Update () {
		
		if(appear)
		{
			col = renderer.material.color;
			col.a = Mathf.Lerp(col.a, opacity, Time.deltaTime * 0.5f);
			renderer.material.color = col;
			// Lerp only approaches its target, so a 0.05 margin is needed to end each phase.
			if(col.a > (opacity - 0.05f))
			{
				appear =false;
			}
		}
		else
		{
			col = renderer.material.color;
			col.a = Mathf.Lerp(col.a, 0, Time.deltaTime * 0.5f);
			renderer.material.color = col;
			if(col.a < 0.05f)
			{
				gameObject.SetActive(false);
			}
		}
	}
}
