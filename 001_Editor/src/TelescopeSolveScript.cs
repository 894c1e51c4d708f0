/*
 * Each frame compares the local yaw and world roll with the target angles and, the first time both
 * are within range degrees, calls SolvePuzzle on a PuzzleElementController on the same object, if
 * one exists.
 */
using UnityEngine;

public class TelescopeSolveScript : MonoBehaviour
{
	public float y_rot, z_rot, range;
	public bool isSolved = false;

	// Use this for initialization
	void Start()
	{
	}
	
	// Update is called once per frame
	void Update()
	{
		float y_offset = Mathf.Abs(transform.localEulerAngles.y - y_rot);
		float z_offset = Mathf.Abs(transform.eulerAngles.z - z_rot);
		if (y_offset > 360.0f)
		{
			y_offset -= 360.0f;
		}
		if (z_offset > 360.0f)
		{
			z_offset -= 360.0f;
		}

		if (!isSolved && y_offset < range && z_offset < range)
		{
			isSolved = true;
			PuzzleElementController puzzleController = GetComponent<PuzzleElementController>();
			if (puzzleController != null)
			{
				puzzleController.SolvePuzzle();
			}
		}
	}
}
