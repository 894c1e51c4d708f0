using UnityEngine;

/// <summary>
/// One cube of the picture puzzle with its place on the board.
/// </summary>
public class picCubesData {

	public string nameofCube;
	public int col;
	public int row;
	public GameObject cube;

	public picCubesData(string nameofCube, int col, int row, GameObject cube)
	{
		this.nameofCube = nameofCube;
		this.col = col;
		this.row = row;
		this.cube = cube;
	}
}
