/*
 * Blits each rendered frame through a material built from curShader, passing VignettePower,
 * clamped to 0–6, as _VignettePower. Without a shader the frame is copied unchanged.
 */
using UnityEngine;

[ExecuteInEditMode]
public class VignetteCTRL : MonoBehaviour {

	public Shader curShader;
	public float VignettePower = 5f;
	private Material curMaterial;

	/// <summary>
	/// The material is built lazily and hidden from saving. OnDisable destroys it, so the next use
	/// creates a fresh one.
	/// </summary>
	Material material{
		get{
			if(curMaterial == null){
				curMaterial = new Material(curShader);
				curMaterial.hideFlags = HideFlags.HideAndDontSave;
			}
			return curMaterial;
		}
	}

	// Use this for initialization
	void Start () {
		if(!SystemInfo.supportsImageEffects){
			enabled = false;
			return;
		}
	}

	void OnRenderImage(RenderTexture sourceTexture, RenderTexture destTexture){
		if(curShader != null){
			material.SetFloat("_VignettePower", VignettePower);
			Graphics.Blit(sourceTexture, destTexture, material);
		}
		else{
			Graphics.Blit(sourceTexture, destTexture);
		}
	}
	
	// Update is called once per frame
	void Update () {
		VignettePower = Mathf.Clamp (VignettePower, 0f, 6f);
	}

	void OnDisable(){
		if(curMaterial){
			DestroyImmediate(curMaterial);
		}
	}
}
