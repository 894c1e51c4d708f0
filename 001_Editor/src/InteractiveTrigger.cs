using UnityEngine;

public class InteractiveTrigger : MonoBehaviour {

	[HideInInspector]
	public bool IsCenteredOnCamera = false;

	public GameObject ClickedReceiverObject;
	public string MessageName;
	public bool IsCanRepeatTrigger = false;
	public float ClickableDistance = 100;
	
	
	// Use this for initialization
	void Start () {
	
	}

	// Update is called once per frame
	void Update () {

		// 안전감지.
		if( Camera.main == null ){
			return;
		}

		Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		IsCenteredOnCamera = false;

		// 마우스 위치를 지나가는 광선에 충돌을 검사.
		RaycastHit hit;	
		// Hits beyond ClickableDistance, or behind a nearer collider, don't count.
		if( Physics.Raycast( ray, out hit, this.ClickableDistance ) ){
			// Only this exact object counts; a hit on a child's collider doesn't.
			if( hit.transform.gameObject.GetInstanceID() == gameObject.GetInstanceID() ){
				IsCenteredOnCamera = true;
			}
		}
		if( IsCenteredOnCamera 
		    && Input.GetMouseButtonDown(0) 
		    && ClickedReceiverObject != null )
		{
			// 1. 광선에 맞아 있으면서.
			// 2. 마우스를 누르면.
			ClickedReceiverObject.SendMessage(MessageName);

			// 충돌체를 제거.
			if( !IsCanRepeatTrigger ){
				// With its collider off the ray can't hit it, so it fires once until
				// InitTriggerObject re-enables it.
				gameObject.collider.enabled = false;
		   	}
		}	 
	}

	public void InitTriggerObject()
	{
		gameObject.collider.enabled = true;
	}
}
