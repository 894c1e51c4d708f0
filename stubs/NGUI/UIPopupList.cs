// Stand-in for NGUI's UIPopupList: a list of items and the chosen value; onChange runs when the value changes.
using System.Collections.Generic;
using UnityEngine;

public class UIPopupList : MonoBehaviour
{
	public static UIPopupList current;
	public List<string> items = new List<string>();
	public List<EventDelegate> onChange = new List<EventDelegate>();
	string mSelected;

	public string value
	{
		get { return mSelected; }
		set
		{
			if (mSelected == value) return;
			mSelected = value;
			UIPopupList previous = current;
			current = this;
			try { EventDelegate.Execute(onChange); } finally { current = previous; }
		}
	}

	public void Clear() { items.Clear(); }

	public void AddItem(string text) { items.Add(text); }
}
