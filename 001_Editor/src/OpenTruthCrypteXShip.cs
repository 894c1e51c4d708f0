/*
 * Plays Open once all five TruthCrypteXSequence rings match, recording the time. More than ten
 * seconds later it raises switchCam once, guarded by checkTime. Its playAnim stops CriptexMoveShip
 * rotation.
 */
using UnityEngine;

public class OpenTruthCrypteXShip : MonoBehaviour
{

	public TruthCrypteXSequence r1;
	public TruthCrypteXSequence r2;
	public TruthCrypteXSequence r3;
	public TruthCrypteXSequence r4;
	public TruthCrypteXSequence r5;
	public bool playAnim;
	public bool switchCam;
	public bool checkTime;
	public float hittime;

	// Use this for initialization
	void Start ()
	{

	}
	
	// Update is called once per frame
	void Update ()
	{
		
		if (r1.csequence && r2.csequence && r3.csequence && r4.csequence && r5.csequence && playAnim == false) {
			animation.Play ("Open");
			playAnim = true;
			hittime = Time.time;
		}

		if (playAnim && Time.time - hittime > 10f && !checkTime) {
			switchCam = true;
			checkTime = true;
		}
	}

}
