/*
 * On click, loads the scene recorded by MegaBookClick or MegaBookExt, chosen by the megabook
 * preference being 1 or 2.
 */
using UnityEngine;

public class OnBack : MonoBehaviour
{
	void Start()
		{
	
		}
	
	void Update()
		{
		}
	
	public void OnMouseDown()
		{
			if (PlayerPrefs.GetInt("megabook")==1 )
			{
				Application.LoadLevel(MegaBookClick.megabookscene);
			}
			
			else if (PlayerPrefs.GetInt("megabook")==2)
			{
			Application.LoadLevel(MegaBookExt.megabookscene);
			}
		}
}
