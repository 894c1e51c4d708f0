/*
 * Turns a leaf about its vertical axis in 45-degree steps, tracking its step position in index. At
 * start, index and a target are each drawn from 0 to 9, and Shuffle snaps the leaf step by step
 * until index matches the target. While fcam is active, an arrow key pressed when no turn is
 * running starts a turn: RotateLeaf records the goal angle, then spins at 200 degrees per second
 * until close, snaps there and updates index.
 */
using UnityEngine;

public class LeafMovement: MonoBehaviour
{
	private float rotationspeed;
	private float rotationrange;
	
	
	public bool rotateleft = false;
	public bool rotateright = false;

	private Vector3 initialrotation;
	private Vector3 finalrotation;
	private Vector3 currentrotation;
	
	private Vector3 leafrotation;
	public bool rotationstarted = false;
	
	public int index;
	public int initialindex;
	
	private int shuffleindex;
	
	public GameObject fcam;

	
	
	
	
	// Use this for initialization
	void Start ()
	{
		rotationspeed = 200f;
		rotationrange = 45f;
		
		// Random.Range with int arguments excludes the upper bound, so index is 0 to 9.
		index = Random.Range(0,10);
		initialindex = index;
		
		shuffleindex = Random.Range(0,10);
		
		Shuffle();
	}
	
	// Update is called once per frame
	void Update ()
	{
		if (fcam.activeSelf)
		{
	
		
			if (!rotationstarted)
			{
				// The left arrow starts a rotateright turn and the right arrow a rotateleft one.
				if (Input.GetKeyDown(KeyCode.LeftArrow))
				{
					rotateleft = false;
					rotateright = true;
					
					
				}
				
				if (Input.GetKeyDown(KeyCode.RightArrow))
				{
					rotateleft = true;
					rotateright = false;
				}
			}
			
			if (rotateleft || rotateright)
			{
				RotateLeaf();
			}
			
			TestGame();	
		}
		

	}
	
	void Shuffle()
	{
		// Each pass moves one step toward shuffleindex and wraps y into 0 to 360, e.g. index 2,
		// target 5 and y 330 give 15, 60, then 105.
		while (index != shuffleindex)
		{
			if (index > shuffleindex)
			{
				currentrotation = transform.eulerAngles;
						
				currentrotation.y -= rotationrange;
				
				if (currentrotation.y < 0)
				{
				currentrotation.y += 360;
				}
						
				transform.rotation = Quaternion.Euler(currentrotation);
					
						
				index -= 1;
						
			}
					
			else if (index < shuffleindex)
			{
				currentrotation = transform.eulerAngles;
						
				currentrotation.y += rotationrange;
						
				if (currentrotation.y >= 360)
				{
					currentrotation.y -= 360;
				}
						
				transform.rotation = Quaternion.Euler(currentrotation);
						
				index += 1;
			}
		}
	}
	
	void RotateLeaf()
	{
		
		
		if (!rotationstarted)
		{
			if (rotateleft)
			{
				initialrotation = transform.eulerAngles;
			
				finalrotation = new Vector3(initialrotation.x, initialrotation.y-rotationrange, initialrotation.z);
				
				if (finalrotation.y < 0)
				{
					finalrotation.y += 360;
				}
					
				rotationstarted = true;
				AudioInventoryObj.waterleaf = true;
			}
			
			else if (rotateright)
			{
				initialrotation = transform.eulerAngles;
				
				finalrotation = new Vector3(initialrotation.x, initialrotation.y+rotationrange, initialrotation.z);
				
				if (finalrotation.y >= 360)
				{
					finalrotation.y -= 360;
				}
				
				rotationstarted = true;
				
				AudioInventoryObj.waterleaf = true;
			}
		}

		else
		{
			if (rotateleft)
			{

				currentrotation = transform.eulerAngles;
			
				currentrotation.y -= rotationspeed * Time.deltaTime;
			
				transform.rotation = Quaternion.Euler(currentrotation);
			}
		
			else if (rotateright)
			{
				currentrotation = transform.eulerAngles;
					
				currentrotation.y += rotationspeed * Time.deltaTime;
				
				transform.rotation = Quaternion.Euler(currentrotation);
			}
				
			// The whole euler vectors are compared, so the turn ends within 10 degrees; a
			// 45-degree turn takes about 0.23 seconds.
			if (Vector3.Distance(transform.eulerAngles, finalrotation) < 10)
			{
				rotationstarted = false;
				
				if (rotateleft)
				{
					index -= 1;
				}
				else if (rotateright)
				{
					index += 1;
				}
				
				rotateleft = false;
				rotateright = false;
		
				// Snapping removes the overshoot left by per-frame steps.
				transform.rotation = Quaternion.Euler(finalrotation);
			}
		}

		
		
	}
	
	void TestGame()
	{

	}
	
}
