/*
 * Keeps a static reference to itself, set in Awake or found on the root "UI Root" object when
 * asked for. Through it, other code can hide the back button by running every handler on that
 * button's UIEventTrigger onClick list.
 */
using UnityEngine;

public class ExteriorSceneUIManager : MonoBehaviour {

	static ExteriorSceneUIManager instance;

	public BackButtonExt backButton;

	// Use this for initialization

	void Awake(){
		instance = this;
	}

	public static ExteriorSceneUIManager GetInstance(){
		if (instance == null) {
			 var parent = GameObject.Find("/UI Root");
			if(parent != null){
				instance = parent.GetComponent<ExteriorSceneUIManager>();
			}
		}
		return instance;
	}

	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	//BackButtonExt

	public void HideBackButton(){
		EventDelegate.Execute(backButton.gameObject.GetComponent<UIEventTrigger>().onClick);
	}
}
