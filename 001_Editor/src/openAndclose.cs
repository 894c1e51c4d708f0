/*
 * Each click while the bottle's animation is idle increments count, which BottleAnim reads.
 */
using UnityEngine;

public class openAndclose : MonoBehaviour
{
	public int count =0;
	
	public GameObject bottle;
	
	void Start()
		{
		}
	
	void Update()
		{
		}
		
	
	public void OnMouseDown()
		{
			if (!bottle.animation.isPlaying)
			{
				count = count+1;
			}
		}
}
