using System.Collections;

using UnityEngine;

public class SectrController : MonoSingleton<SectrController>
{
	public delegate void UnloadCallBack();
	
	UnloadCallBack callback;
	
	public SECTR_Chunk[] chunklist;
	
	public void Start(){
		// Fills the list from the whole scene only when none were set in the inspector.
		if(chunklist.Length == 0) {
			chunklist = FindObjectsOfType<SECTR_Chunk>();
		}
	}

	/// <summary>
	/// A chunk that exists but is disabled counts as loaded; a missing or inactive child counts as
	/// not loaded.
	/// </summary>
	public bool IsLoaded(int sectr_number = 1){
		SECTR_Chunk chunk = GetSectrChunk(sectr_number);
		
		if(chunk != null){
			if(Debug.isDebugBuild){
				Debug.Log("chunk.IsLoaded() " + (chunk.IsLoaded()) + " sectr_number " + sectr_number);
			}
			if(!chunk.enabled){
				return true;
			}else{
				return chunk.IsLoaded();
			}
		}else{
			return false;
		}
		
	}
	
	
	private SECTR_Chunk GetSectrChunk(int num){
		
		// Children must be named with three-digit numbers, e.g. 7 becomes "SECTR007".
		string param_str = string.Format("SECTR{0:000}", num);
		
		Transform tr = this.transform.Find(param_str);
		
		if(tr != null &&tr.gameObject.activeSelf)
		{
			return tr.GetComponent<SECTR_Chunk>();
			
		}else{
			
			if (Debug.isDebugBuild) {
				Debug.Log ("GetSectrChunk failed " + param_str);
			}
		}
		
		return null;
		
	}
	
	
	
	
	public void UnloadAllChunks(UnloadCallBack del){
		StartCoroutine(UnloadAllChunks_Co(del));
	}
	
	IEnumerator UnloadAllChunks_Co(UnloadCallBack del){
		
		// Waits one frame before disabling chunks.
		yield return null; // don't yield here for editor.
		
		foreach(SECTR_Chunk chunk in chunklist){
			if(chunk != null && chunk.gameObject.activeSelf && chunk.enabled){
				//fckin romove reference doesn't work here
				//something wrong with on destroy
				//it will show you call startup done before unload
				//seems sectr can't handle it
				//so just disable components
				if(Debug.isDebugBuild){
					Debug.Log ("Chunk " + chunk.gameObject.name + " RemoveReference ");
				}
				// Disabling the component is the way chunks are released here.
				chunk.enabled = false;
			}
		}
		
		// The callback runs in the same frame as the disabling, before the final yield.
		if(del != null){
			del();
		}
		
		yield return null; // Allow a frame delay in standalone build.
	}

	internal static SectrController GetInstance ()
	{
		return m_Instance;
	}


}
