/*
 * At Start, builds a square grid of picCubesData records from the picCubes array. It logs the grid
 * in debug builds and publishes it through the static picCubesDataShufflePattern.
 */
using UnityEngine;
using System.Collections.Generic;

public class PuzzleCubesMainClass : MonoBehaviour {

	public GameObject[] picCubes;
	private Transform transformOfCubeTemp;
	private string nameofCubeTemp;
	private int colTemp;
	private int rowTemp;
	List<List<picCubesData>> picCubesDataOriginalPattern = new List<List<picCubesData>>();
	
	public static List<List<picCubesData>> picCubesDataShufflePattern = new List<List<picCubesData>>();
	
	// Use this for initialization
	void Start () {
		int temp = 0;
		int temp1 = 0;

		// The grid has picCubes.Length/3 rows and columns and reads entries in row-major order, so
		// that value squared must fit in the array. With 9 cubes this gives exactly 3×3.
		for(int i_final = 0; i_final < picCubes.Length / 3; i_final ++){
			List<picCubesData> newInsideList = new List<picCubesData>();
			for(int j_final = 0; j_final < picCubes.Length/3; j_final++){
				// Each record gets the cube's name, the inner index, the outer index plus 2, and
				// the cube itself. With 9 cubes, outer indices 0..2 become 2..4.
				newInsideList.Add(new picCubesData(picCubes[temp].name , j_final, i_final + 2, picCubes[temp]));
				temp++;
			}
			picCubesDataOriginalPattern.Add(newInsideList);
		}
		for(int i_checker = 0; i_checker < picCubes.Length / 3; i_checker ++){

			for(int j_checker = 0; j_checker < picCubes.Length/3; j_checker++){
				if(Debug.isDebugBuild){			Debug.Log ("NameOriginal:" + picCubesDataOriginalPattern[i_checker][j_checker].nameofCube + "Position:" + picCubesDataOriginalPattern[i_checker][j_checker].cube.transform.localPosition + "Row:" + picCubesDataOriginalPattern[i_checker][j_checker].row + "Colume:" + picCubesDataOriginalPattern[i_checker][j_checker].col);}
				
			}
			
			
		}


		// Assigns the same list object rather than a copy, so the shuffle and original patterns
		// share every row and record.
		picCubesDataShufflePattern = picCubesDataOriginalPattern;
for(int i = 0; i < picCubes.Length/3; i++){
			for(int j = 0; j < picCubes.Length/3; j++){
				if(Debug.isDebugBuild){
					Debug.Log ("NameShuffled:" + picCubesDataShufflePattern[i][j].cube.name + "Position:" + picCubesDataShufflePattern[i][j].cube.transform.localPosition + "Row:" + picCubesDataShufflePattern[i][j].row + "Colume:" + picCubesDataShufflePattern[i][j].col);
				}
			}
		}
for(int i1 = 0; i1 < picCubes.Length/3; i1 ++){
				for(int j1 = 0; j1 < picCubes.Length /3; j1++){
					// Both loops walk picCubes in the same order, so each cube is given the local
					// position stored on its own record.
					picCubes[temp1].transform.localPosition = picCubesDataOriginalPattern[i1][j1].cube.transform.localPosition;
					temp1++;
					
			}
		}
	}
	
	// Update is called once per frame
	void Update () {
	}
}
