/*
 * Cross-fades over time between two neighbouring textures from rotate_texture. Each frame it
 * pushes both textures, a blend factor, a random shininess and a sun-tinted colour into the
 * renderer's material. In the editor it writes to the shared material instead.
 */
using UnityEngine;

[System.Serializable]
[ExecuteInEditMode]
public class ParticleRotateTexture : MonoBehaviour{
	public Light mysun;
	public Texture[] rotate_texture;
	public float framesPerSecond = 1.0f;
	public Color particlecolor;
	public float currentindex=0.0f;
	public float initindex = 0.0f;
	public float intensity = 0.5f;
	public float mix = 0.5f;
	public Texture2D currentTexture1 = null;
	public Texture2D currentTexture2 = null;
	public float counter = 0.01f;

	public void Start(){
		// The integer overload of Random.Range excludes its maximum, so the start offset lies
		// between 0 and Length-2.
		initindex = Random.Range(0, rotate_texture.Length-1);
		intensity = Random.Range(0.5f, 1.0f);
	}

	public void Update(){
		counter = Time.time;
		if (framesPerSecond < 0)
			framesPerSecond = 0.1f;
		
		// Example: with 5 textures, framesPerSecond 1, time 30 and initindex 3, 1.5 % 4 + 3 gives
		// 4.5. That exceeds 4, so it becomes 0.5, which selects textures 0 and 1, with mix 0.5.
		currentindex = (counter * framesPerSecond / 20) % Mathf.Max(rotate_texture.Length - 1, 1) + initindex;
		if (currentindex > rotate_texture.Length - 1) currentindex = currentindex - (rotate_texture.Length - 1);
		// The as cast yields null for any entry that is not a Texture2D.
		currentTexture1 = rotate_texture[(int)(currentindex)] as Texture2D;
		// Min keeps the second index on the last element when the first is already the last.
		currentTexture2 = rotate_texture[Mathf.Min((int)(currentindex + 1), rotate_texture.Length - 1)] as Texture2D;
		
		mix = ((counter * framesPerSecond)/ 20) % 1;

		if(Application.isPlaying)
		{
		renderer.material.SetTexture("_MainTex1", currentTexture1);
		renderer.material.SetTexture("_MainTex2", currentTexture2);
		renderer.material.SetFloat("_Mix", mix);
		renderer.material.SetFloat("_Shininess", intensity);
		renderer.material.SetColor("_TintColor",particlecolor*mysun.color);
		}else{
		renderer.sharedMaterial.SetTexture("_MainTex1", currentTexture1);
		renderer.sharedMaterial.SetTexture("_MainTex2", currentTexture2);
		renderer.sharedMaterial.SetFloat("_Mix", mix);
		renderer.sharedMaterial.SetFloat("_Shininess", intensity);
		renderer.sharedMaterial.SetColor("_TintColor",particlecolor*mysun.color);
		}
	}
}
