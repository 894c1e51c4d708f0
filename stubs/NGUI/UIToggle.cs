// Stand-in for NGUI's UIToggle: keeps its value, runs onChange when it changes, and switches the others of its group off.
using System.Collections.Generic;
using UnityEngine;

public class UIToggle : MonoBehaviour
{
	public static UIToggle current;
	public int group = 0;
	public List<EventDelegate> onChange = new List<EventDelegate>();
	bool mValue;

	public bool value
	{
		get { return mValue; }
		set
		{
			if (mValue == value) return;
			mValue = value;
			if (value && group != 0)
				foreach (UIToggle other in FindObjectsOfType<UIToggle>())
					if (other != this && other.group == group) other.value = false;
			UIToggle previous = current;
			current = this;
			try { EventDelegate.Execute(onChange); } finally { current = previous; }
		}
	}

	void OnClick()
	{
		// A toggle of a group stays on when tapped again.
		if (enabled && (group == 0 || !mValue)) value = !mValue;
	}
}
