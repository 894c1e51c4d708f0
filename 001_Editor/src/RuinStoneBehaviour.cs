/*
 * While pressed, horizontal finger movement spins the stone about its local y axis and plays
 * parent's audio. TestRotation shows neighbour only while the angle lies strictly between the
 * limits and child is active. The first time that happens during a drag, a five-second cutscene on
 * lookobject starts and the drag ends.
 */
using UnityEngine;

public class RuinStoneBehaviour : MonoBehaviour {
	
	public GameObject neighbour,child;
	public float lowrotatelimit,highrotatelimit;
	public GameObject lookobject;
	public GameObject parent;
	private bool clicked;
	
	
	void Start () {
	
	}

	void Update () {
		TestRotation();
		if(clicked)
		{
			if(Input.touchCount>0)
			{
				transform.Rotate(0,Input.GetTouch(0).deltaPosition.x*Time.deltaTime*-50,0);
				if(!parent.audio.isPlaying)
				parent.audio.Play();
			}
		}
	}
	
	void OnMouseDown()
	{
		clicked=true;
	}
	
	void OnMouseUp()
	{
		clicked=false;
	}
	
	void TestRotation()
	{
		// localEulerAngles.y runs from 0 to 360, so the limits must be given in that range.
		if(transform.localEulerAngles.y > lowrotatelimit && transform.localEulerAngles.y < highrotatelimit)
		{
			if(child.activeSelf)
			{
				if(!neighbour.activeSelf)
				{
					neighbour.SetActive(true);
					if(clicked)
					{
						clicked=false;
						Cutscenes.cutscene = true;
						Cutscenes.cutscenetime = 5;
						Cutscenes.settime = true;
						Cutscenes.lookobject = lookobject.gameObject;
					}
				}
			}
			else
			{
				if(neighbour.activeSelf)
				{
					neighbour.SetActive(false);
				}
			}
		}
		else
		{
			if(child.activeSelf)
			{
				if(neighbour.activeSelf)
				{
					neighbour.SetActive(false);
				}
			}
			else
			{
				if(neighbour.activeSelf)
				{
					neighbour.SetActive(false);
				}
			}
		}
	}
}
