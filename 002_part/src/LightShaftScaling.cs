/*
 * Stretches this object along its local z axis to the distance a forward raycast travels, up to
 * MaxDistance, and can tint its material from the texture behind it. It also runs in edit mode.
 * MaxDistance can follow a light's range. In static mode the raycast runs once, and colour
 * sampling runs either once at Start or every frame.
 */
using UnityEngine;

[System.Serializable]
[ExecuteInEditMode]
public class LightShaftScaling : MonoBehaviour {
	
	[HideInInspector]
	public float MaxDistance = 1;
	
	[HideInInspector]
	public bool SourceRange;
	
	[HideInInspector]
	public Light LightSource;
	
	[HideInInspector]
	public bool SampleColor;
	
	[HideInInspector]
	public bool StaticSample;
	
	[HideInInspector]
	public float SampleDistance = 1.0F;
	
	[HideInInspector]
	public Color SampledColor = new Color();
	
	[HideInInspector]
	public bool StaticLightShafts;
	
	/// <summary>
	/// Latches after the first static-mode cast so later frames skip the raycast.
	/// </summary>
	bool isCasted = false;
	bool  readable = true;

	
	    
      public virtual void Start()
    {

    if (SampleColor == true && StaticSample == true)
       ColorSampler();
            
    }

    public virtual void Update(){	
    
    if (SourceRange == true)
    {
    // With no LightSource assigned, a Light on the parent supplies the range, else a Light on this
    // object.
    if (LightSource == null)
    				if (transform.parent && transform.parent.GetComponent(typeof (Light)))
    					MaxDistance = transform.parent.GetComponent<Light>().range;
    				else
    					MaxDistance = transform.GetComponent<Light>().range;
    			else
    				MaxDistance = LightSource.light.range;
    }
    		
    if(StaticLightShafts==false){
    
    			var hit = new RaycastHit();
    			if (Physics.Raycast (transform.position, transform.forward,out hit, MaxDistance)) {
    				Vector3 hitScale;
    				hitScale = transform.localScale;
    				// Only z changes: a hit 3 units away with scale (1,1,10) gives (1,1,3), and a
    				// miss gives (1,1,MaxDistance).
    				hitScale.z = hit.distance;
    				transform.localScale = hitScale;
    			} else {
    				Vector3 maxScale;
    				maxScale = transform.localScale;
    				maxScale.z = MaxDistance;
    				transform.localScale = maxScale;
    			}
    
    }else if(isCasted == false) {
    
    			var hit = new RaycastHit();
    			if (Physics.Raycast (transform.position, transform.forward,out hit, MaxDistance)) {
    				Vector3 hitScale;
    				hitScale = transform.localScale;
    				hitScale.z = hit.distance;
    				transform.localScale = hitScale;
    			} else {
    				Vector3 maxScale;
    				maxScale = transform.localScale;
    				maxScale.z = MaxDistance;
    				transform.localScale = maxScale;
    			}

    			isCasted =true;
    }
    
    if(SampleColor == true && StaticSample == false)
      ColorSampler();
    
    }
    
     public virtual void ColorSampler () {   
    	
    	var hit = new RaycastHit();
    	// Casts backward, against the scaling direction, to sample the surface behind this object.
    	if (Physics.Raycast (transform.position, -transform.forward,out hit, SampleDistance)) {
    
    			// Only mesh colliders report texture coordinates, so hits on other collider types
    			// are skipped.
    			if (hit.collider.GetType() ==typeof(MeshCollider)){
    
    		 	readable = true;
    
    		 	if(readable){
    
    
    		 		Texture2D tex = hit.transform.renderer.material.mainTexture as Texture2D;
    			 	var tc =  hit.textureCoord;
    		      
    				// Bilinear lookup at the hit's UV needs a readable texture; the result goes to
    				// the material's _SampleColor property.
    				Color pixel = tex.GetPixelBilinear(tc.x, tc.y);
    				
    				renderer.material.SetColor( "_SampleColor",pixel);
    				 
    			}
    			
    			}else{
    				
    				readable = false;
    
    		 	}
    
    	}
    
     }

     public virtual void Main() {
}
}
