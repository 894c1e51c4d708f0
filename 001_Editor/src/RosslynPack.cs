/*
 * Clicking starts the rain and the water flow, but only while no inventory, popup or cutscene is
 * showing. Awake caches the rosslyn/Group1 material and the Rain particle system, and keeps the
 * original colour so StopWaterFall can restore it.
 */
using UnityEngine;

public class RosslynPack : MonoBehaviour
{
    private Material mat;
    private Color origColor;
    private ParticleSystem particleSyst;

    public GameObject waterflow, longwaterflow, shortwaterflow, lionwatersound, inventory, inventorypopup;
    private bool setwaterflow;

    void Awake()
    {
        mat = transform.Find("rosslyn/Group1").renderer.material;
        particleSyst = transform.Find("Rain").particleSystem;
        origColor = mat.color;
        setwaterflow = false;
    }

	void OnMouseDown(){
		if(!inventory.activeSelf && !inventorypopup.activeSelf && !Cutscenes.cutscene){
	        if (!particleSyst.isPlaying)
	        {
	            // Dims the material to 75% of its original colour while it rains; alpha is scaled
	            // too. White becomes 0.75 grey.
	            mat.color = origColor * 0.75f;
	            particleSyst.Play();
	            lionwatersound.SetActive(true);
	        }

	        // setwaterflow makes the flow objects switch on only on the first valid click.
	        if (!setwaterflow)
	        {
	            waterflow.renderer.enabled = true;
	            longwaterflow.SetActive(true);
	            shortwaterflow.SetActive(true);
	            setwaterflow = true;
	        }

			if(!FirstPersonView.staticam){
				FirstPersonView.staticam = true;
			}
		}
    }

    void StopWaterFall()
    {
        mat.color = origColor;
        particleSyst.Stop();
    }

}
