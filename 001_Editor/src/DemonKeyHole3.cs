using UnityEngine;

/// <summary>
/// DemonGateKeyHole for the third demon door: the key turns for 5 s, then demonDoor3Open opens.
/// </summary>
public class DemonKeyHole3 : DemonGateKeyHole {

	void Update()
	{
		if(unlock) 
		{
			if(!key.activeSelf) 
				key.SetActive(true);

			if (Time.time - starttime < 5.0f) 
			{
				key.transform.Rotate(-50.0f * Time.deltaTime, 0.0f, 0.0f);
			}
			else if(!door.GetComponent<demonDoor3Open>().open)
			{
				door.GetComponent<demonDoor3Open>().open = true;
				door.GetComponent<demonDoor3Open>().hittime = Time.time;
			}
		}
	}
}
