using UnityEngine;

// Follows TargetTransform
[System.Serializable]
public class FollowTransform : MonoBehaviour {
    /// <summary>
    /// Must be set before the first Update. Only position and, optionally, facing are copied.
    /// </summary>
    public Transform targetTransform;
    public bool faceForward;
    Transform thisTransform;
    
    
    // Use this for initialization
    public void Start() {
        // Cached once to avoid repeated transform lookups each frame.
        thisTransform = transform;
    }
    
    
    // Update is called once per frame
    public void Update() {
        thisTransform.position = targetTransform.position;
        
        if (faceForward)
            thisTransform.forward = targetTransform.forward;
    }
}
