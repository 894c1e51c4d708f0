// Stand-in for the WSP_HighRezLaser asset: keeps the firing flags and the target the puzzle script reads; no beam is drawn.
using UnityEngine;

public class WSP_HighRezLaser : MonoBehaviour
{
	public bool isForever;
	public bool AutoFire;
	public Transform CurrentTarget;
}
