// Stand-in for MegaBook's MegaBookBuilder: no pages are drawn, but NextPage/PrevPage turn the page number within the book.
using UnityEngine;

public class MegaBookBuilder : MonoBehaviour
{
	public int NumPages = 10;
	public float page = 0f;

	public void NextPage()
	{
		if (page < NumPages) page += 1f;
	}

	public void PrevPage()
	{
		if (page > 0f) page -= 1f;
	}
}
