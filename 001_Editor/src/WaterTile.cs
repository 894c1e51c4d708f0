/*
 * Forwards each render of this water tile to the PlanarReflection and WaterBase components on its
 * parent, or on the tile itself when it has no parent. Both components are looked up only if they
 * are not already assigned, and this also runs in the editor.
 */
using UnityEngine;

[ExecuteInEditMode] // Make mirror live in-editor
public class WaterTile : MonoBehaviour {
	public PlanarReflection reflection;
	public WaterBase waterBase;
	
	public void Start () {
		AcquireComponents();
	}

	void AcquireComponents () {
		if (!reflection) {
			if (transform.parent) {
				reflection = transform.parent.GetComponent<PlanarReflection>();
			} else {
				reflection = transform.GetComponent<PlanarReflection>();
			}
		}
		if (!waterBase) {
			if (transform.parent) {
				waterBase = transform.parent.GetComponent<WaterBase>();
			} else {
				waterBase = transform.GetComponent<WaterBase>();
			}
		}
	}
	
	/// <summary>
	/// Unity calls this for each camera about to draw the tile, and Camera.current passes that
	/// camera on.
	/// </summary>
	public void OnWillRenderObject () {
		if (reflection) {
			reflection.WaterTileBeingRendered(transform, Camera.current);
		}
		if (waterBase) {
			waterBase.WaterTileBeingRendered(transform, Camera.current);
		}
	}
}
