/*
 * Makes two objects blink together for as long as TogglingEffectOnLighting is active. Update
 * starts ToggleStateOff, which waits and then hides both objects. ToggleStateOn then waits and
 * shows them again. Each coroutine clears its own flag on its first step, so Update starts no
 * second copy while one is waiting.
 */
using UnityEngine;
using System.Collections;

public class LightOnOffScriptScareItem14 : MonoBehaviour 
{
	public GameObject TogglingEffectOnLighting, TogglingEffectOnKeyhole;
	
	private bool toggleStateOff;
	private bool toggleStateOn = true;
	
	void Update() 
	{
		if(toggleStateOn && TogglingEffectOnLighting.gameObject.activeSelf)
		{
			StartCoroutine(ToggleStateOff());
		}
		else if(toggleStateOff && !TogglingEffectOnLighting.gameObject.activeSelf)
		{
			StartCoroutine(ToggleStateOn());
		}
	}
	
	public static bool scareItem14Check = false;
	
	IEnumerator ToggleStateOff()
	{
		toggleStateOn = false;
		float t = 0f;
		while (t<1f)
		{
			// At timeScale 1, t reaches 1 after about one second, so the effects stay on for about
			// 1 s.
			t+=Time.deltaTime * (Time.timeScale)/1f;
			yield return 0;
		}
		TogglingEffectOnLighting.gameObject.SetActive(false);
		TogglingEffectOnKeyhole.gameObject.SetActive(false);
		toggleStateOff = true;
	}
	
	
	IEnumerator ToggleStateOn()
	{
		toggleStateOff = false;
		float t = 0f;
		while (t<1f)
		{
			// Dividing by 0.5 doubles the rate, so the objects stay off for about 0.5 s.
			t+=Time.deltaTime * (Time.timeScale)/0.5f;
			yield return 0;
		}
		TogglingEffectOnLighting.gameObject.SetActive(true);
		TogglingEffectOnKeyhole.gameObject.SetActive(true);
		toggleStateOn = true;
	}
}
