// Stand-in for NGUI's UIInput: the typed value, the focus flag, and Submit running onSubmit.
using System.Collections.Generic;
using UnityEngine;

public class UIInput : MonoBehaviour
{
	public static UIInput current;
	public string value = "";
	public bool isSelected;
	public List<EventDelegate> onSubmit = new List<EventDelegate>();

	public void Submit()
	{
		if (current != null) return;
		current = this;
		try { EventDelegate.Execute(onSubmit); } finally { current = null; }
	}

	public void RemoveFocus() { isSelected = false; }
}
