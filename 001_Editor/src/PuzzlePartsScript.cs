/*
 * Each clicked part plays its animation on the shared parent, stores that animation in the static
 * lastanim shared by all parts, disables its own collider and enables the next part's. The parts
 * pCube13 and polySurface17 are clicked several times, and lastanim picks which step they play.
 */
using UnityEngine;

public class PuzzlePartsScript : MonoBehaviour {

	public GameObject parent;
	public string playanim;
	public Collider mycollider, nextcollider, next1collider, next2collider;
	public static string lastanim;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnMouseDown ()
	{
		if (!parent.animation.isPlaying)
		{
			// Example: if pCube13 is clicked after "8", it plays "9" and permanently swaps its
			// nextcollider for next1collider. Any other lastanim keeps the current playanim.
			if (name == "pCube13")
			{
				if (lastanim == "4")
				{
					playanim  = "5";
				}
				else if (lastanim == "8")
				{
					playanim = "9";
					nextcollider = next1collider;
				}
				else if (lastanim == "10")
				{
					playanim = "11";
					nextcollider = next2collider;
				}
			}
			else if (name == "polySurface17")
			{
				if (lastanim == "3")
				{
					playanim = "4";
				}
				else if (lastanim == "9")
				{
					playanim = "10";
					nextcollider = next1collider;
				}
			}
			print(name);
			parent.animation.Play(playanim);
			// Only step "13" raises the open sound; every other step raises the slide sound.
			if (playanim == "13")
				AudioInventoryObj.wpopen = true;
			else AudioInventoryObj.wpslide = true;
			lastanim = playanim;
			mycollider.enabled = false;
			nextcollider.enabled = true;
		}
	}
}
