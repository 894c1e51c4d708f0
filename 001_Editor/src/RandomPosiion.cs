/*
 * Moves this transform to a new random local spot every timelimit seconds, and sometimes onto the
 * player instead. When the bat comes within 2 units, it switches to the bite clip, wounds the
 * player and relocates. At zero health it also resets the player's pose.
 */
using UnityEngine;

public class RandomPosiion : MonoBehaviour {

	public float xlimit,ycoordinate,zlimit,timelimit;
	private float random;
	private Vector3 pos;
	public Transform player,bat,parent;
	public BatAnim ba;
	public GameObject fpcam,fp,fpreset,fpcamreset,fpaxe;
	
	void Start () {
		ChangePos();		
	}

	void Update () {
		if(Vector3.Distance(bat.transform.position, player.position) < 2.0f)
		{
			// Checking batanim makes each approach bite only once. The clip returns to Fly only
			// after the bat leaves the 2-unit range. A stored injured value of 1 suppresses bites.
			if(ba.batanim != "FlyBite" && PlayerPrefs.GetInt("injured",-1) != 1)
			{
				ba.batanim="FlyBite";
				// Low health softens bites: from 0.29 a bite leaves 0.2825, while from 0.5 it
				// leaves 0.475.
				if(DestroyScript.playerhealth < 0.3f)
				{
					DestroyScript.playerhealth -= 0.0075f;
				}
				else
				{
					DestroyScript.playerhealth -= 0.025f;
				}
				FirstPersonView.playerhurt=true;
				FirstPersonView.opacity = 0.75f;
				AudioInventoryObj.playerhurt=true;
				if(DestroyScript.playerhealth <= 0)
				{
					fp.transform.position = fpreset.transform.localPosition;
					fp.transform.rotation = fpreset.transform.localRotation;
					
					fpcam.transform.localPosition = fpcamreset.transform.localPosition;
					fpcam.transform.localRotation = fpcamreset.transform.localRotation;
				}
				Deviate();
			}
		}
		else
		{
			ba.batanim="Fly";
		}
	}
	void ChangePos()
	{
		// The integer Random.Range(1,5) yields 1 to 4, so this branch has a one-in-four chance.
		// Even then the point moves only if parent is within 20 of the player.
		if(Mathf.Floor(Random.Range(1,5)) == 1 && fpcam.activeSelf && fp.activeSelf && !fpaxe.activeSelf)
		{
			if(Vector3.Distance(parent.transform.position, player.position) < 20.0f)
			transform.position = player.position;
		}
		else
		{
			pos=transform.localPosition;
			// Floor snaps x and z to whole numbers, while y is fixed at ycoordinate.
			random = Mathf.Floor(Random.Range(-xlimit,xlimit));
			pos.x = random;
			random = Mathf.Floor(Random.Range(-zlimit,zlimit));
			pos.z = random;
			pos.y = ycoordinate;		
			transform.localPosition = pos;
		}
		// Rescheduling here keeps the relocation repeating every timelimit seconds after Start.
		Invoke("ChangePos",timelimit);
	}
	/// <summary>
	/// Does the same random relocation as ChangePos's second branch, without the jump to the player
	/// or any rescheduling. Bites and BatFly clicks call it.
	/// </summary>
	public void Deviate()
	{
		pos=transform.localPosition;
		random = Mathf.Floor(Random.Range(-xlimit,xlimit));
		pos.x = random;
		random = Mathf.Floor(Random.Range(-zlimit,zlimit));
		pos.z = random;
		pos.y = ycoordinate;		
		transform.localPosition = pos;
	}
}
