/*
 * Wraps one GUITexture with helpers for touch feedback (scale and colour swaps), visibility,
 * reparenting, texture changes and a timed fade. Awake caches the starting local position and
 * scale and derives a touch-down scale 1.2 times larger. fadeOn starts from defaultCol at alpha 0
 * and raises it by 0.07 each frame until 0.5. fadeOff lowers it to 0 and then hides the texture,
 * continuing from the current alpha if a fade was running.
 */
using UnityEngine;
using System.Collections;

public class touchFunctions_GUITEXTURE : MonoBehaviour {

	#region variables
	GUITexture meinGui;
	Transform meinTransform;

	bool inTimer;
	
	#region scale variables
	/// <summary>
	/// These are public, but Awake overwrites them, so inspector values do not survive.
	/// </summary>
	public Vector3 defaultPosition;
	public Vector3 defaultScale;
	public Vector3 touchDownScale;
	#endregion

	#region color variables
	public Color defaultCol;
	public Color touchDownCol;
	#endregion
	#endregion

	#region general controls
	void Awake(){
		meinGui = guiTexture;
		meinTransform = transform;
		defaultPosition = meinTransform.localPosition;
		defaultScale = meinTransform.localScale;
		// For example, a local scale of (0.1, 0.1, 1) gives a touch-down scale of (0.12, 0.12,
		// 1.2).
		touchDownScale = new Vector3((meinTransform.localScale.x * 1.2f),
		                             (meinTransform.localScale.y * 1.2f),
		                             (meinTransform.localScale.z * 1.2f));
		
	}
	
	public void guiTextureLocalPos(Vector3 newLocalPos){
		meinTransform.localPosition = newLocalPos;
	}
	
	public void guiTextureLocalScale(Vector3 newLocalScale){
		meinTransform.localScale = newLocalScale;
	}
	#endregion
	#region scale functions
	public void onTouchDownScale(){
		meinTransform.localScale = touchDownScale;
	}
	
	public void onTouchUpScale(){
		meinTransform.localScale = defaultScale;
	}
	#endregion

	#region color functions
	public void onTouchDownCol(){
		meinGui.color = touchDownCol;
	}
	
	public void onTouchUpCol(){
		meinGui.color = defaultCol;
	}
	#endregion

	#region turn gui off/on
	public void guiVisOff(){
		meinGui.enabled = false;
	}
	
	public void guiVisOn(){
		meinGui.enabled = true;
	}
	#endregion

	#region getters
	public Vector2 getGuiCenter(){
		Rect tempRect = meinGui.GetScreenRect();
		return tempRect.center;
	}

	#endregion

	#region fading control
	public void fadeOn(){
		Color tempCol = defaultCol;
		tempCol.a = 0f;
		meinGui.color = tempCol;
		guiVisOn();
		// a fade still running gives way
		if(inTimer){
			StopCoroutine("fadeOnTimer");
			StopCoroutine("fadeOffTimer");
		}
		// tempAlpha is reset after stopping, so a fade-in always restarts from 0, even when it
		// interrupts a fade-out.
		tempAlpha = 0f;
		guiVisOn();
		StartCoroutine("fadeOnTimer");
	}
	
	public void fadeOff(){
		// a fade still running gives way, from the alpha it reached
		if(inTimer){
			StopCoroutine("fadeOnTimer");
			StopCoroutine("fadeOffTimer");
		}
		else{
			// 0.5 is the same ceiling that the fade-in stops at.
			tempAlpha = 0.5f;
		}
		StartCoroutine("fadeOffTimer");
	}
	
	float tempAlpha;
	Color tempCol;
	IEnumerator fadeOnTimer(){
		inTimer = true;
		// Alpha rises through 0.07, 0.14 … 0.49, then 0.56, so the loop ends after eight frames
		// slightly above 0.5.
		while(meinGui.color.a < 0.5f){
			tempCol = meinGui.color;
			
			tempAlpha += 0.07f;
			tempCol.a = tempAlpha;
			
			meinGui.color = tempCol;
			
			yield return null;
			
		}
		inTimer = false;
	}
	
	IEnumerator fadeOffTimer(){
		inTimer = true;
		while(meinGui.color.a > 0f){
			tempCol = meinGui.color;
			
			tempAlpha -= 0.07f;
			tempCol.a = tempAlpha;
			
			meinGui.color = tempCol;
			
			yield return null;
			
		}
		// The texture is hidden only after the loop ends, so a fade-out stopped part way leaves it
		// visible.
		guiVisOff();
		inTimer = false;
	}
	#endregion

	#region star functions
	public Texture2D altTexture;
	public void switchTexture(){
		meinGui.texture = altTexture;
	}
	#endregion

	#region method helpers 4 gateMechanism
	public Vector3 getLocalPosition(){
		return meinTransform.localPosition;
	}

	public void guiTextureParentToTransform(Transform newParent){
		meinTransform.parent = newParent;
	}

	public void guiTextureParentToWorld(){
		meinTransform.parent = null;
	}
	#endregion

	#region cinematic methods
	public void changeGuiTexture(Texture2D newTexture){
		meinGui.texture = newTexture;
	}

	/// <summary>
	/// Call this after changing the transform's scale so touch feedback uses the new size, with the
	/// same 1.2 factor as Awake.
	/// </summary>
	public void recacheScaleValues(){
		defaultScale = meinTransform.localScale;
		touchDownScale = new Vector3((meinTransform.localScale.x * 1.2f),
		                             (meinTransform.localScale.y * 1.2f),
		                             (meinTransform.localScale.z * 1.2f));
	}
	#endregion
}
