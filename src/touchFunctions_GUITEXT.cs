/*
 * Wraps one GUIText with helpers for position, scale, colour, text, font and per-language strings,
 * plus a timed fade. fadeOn starts at alpha 0 and raises it by 0.07 each frame up to 0.63. fadeOff
 * lowers it by 0.07 each frame to 0 and then disables the text. inTimer marks a running fade so a
 * new call can stop it. tempAlpha is shared, so a fade-out started mid-fade-in continues from the
 * alpha already reached.
 */
using UnityEngine;
using System.Collections;

public class touchFunctions_GUITEXT : MonoBehaviour {

	Transform meinTransform;
	GUIText meinGuiText;
	
	public Color selectCol;
	
	/// <summary>
	/// This is the base colour for fadeOn; only its alpha is replaced.
	/// </summary>
	Color defaultCol = new Color(0f, 0.047f, 0.329f, 0.631f);
	
	Color halfCol = new Color(0f, 0.047f, 0.329f, 0.315f);
	
	/// <summary>
	/// tempAlpha is the running alpha written by both fade coroutines. The text's own alpha is only
	/// read for the loop bounds.
	/// </summary>
	float tempAlpha;
	Color tempColor;
	
	public Vector3 defaultTouchScale;
	public Vector3 largeTouchScale;
	
	void Awake(){
		meinTransform = transform;
		meinGuiText = guiText;
	}

	#region gui property functions
	public Vector2 getGuiCenter(){
		Rect tempRect = meinGuiText.GetScreenRect();
		return tempRect.center;
	}

	public void fadeOn(){
		Color tempCol = defaultCol;
		tempCol.a = 0f;
		meinGuiText.color = tempCol;
		guiTextEnable();
		// a fade still running gives way
		if(inTimer){
			// Stopping by name works here because both fades are started by name.
			StopCoroutine("fadeOnTimer");
			StopCoroutine("fadeOffTimer");
		}
		guiTextEnable();
		tempAlpha = 0f;
		StartCoroutine("fadeOnTimer");
	}

	public void fadeOff(){
		// a fade still running gives way, from the alpha it reached
		if(inTimer){
			StopCoroutine("fadeOnTimer");
			StopCoroutine("fadeOffTimer");
		}
		else{
			// From rest, 0.63 is the fade-in ceiling, so the fade-out takes roughly nine steps of
			// 0.07.
			tempAlpha = 0.63f;
		}
		StartCoroutine("fadeOffTimer");
	}

	bool inTimer;
	IEnumerator fadeOnTimer(){
		inTimer = true;
		// The bound is checked before each step, so the final alpha can overshoot 0.63 by less
		// than 0.07.
		while(meinGuiText.color.a < 0.63f){
			tempColor = meinGuiText.color;

			tempAlpha += 0.07f;
			tempColor.a = tempAlpha;

			meinGuiText.color = tempColor;
			
			yield return null;

		}
		inTimer = false;
	}

	IEnumerator fadeOffTimer(){
		inTimer = true;
		// The text is disabled only after this loop finishes, so a fade-out stopped part way
		// leaves it enabled.
		while(meinGuiText.color.a > 0f){
			tempColor = meinGuiText.color;
			
			tempAlpha -= 0.07f;
			tempColor.a = tempAlpha;

			meinGuiText.color = tempColor;
			
			yield return null;

		}
		guiTextDisable();
		inTimer = false;
	}

	public void guiTextPosLocal(Vector3 newLocalPos){
		meinTransform.localPosition = newLocalPos;
	}

	public void guiTextScaleLocal(Vector3 newLocalScale){
		meinTransform.localScale = newLocalScale;
	}

	#endregion
	#region gui color functions
	public void guiTextDefaultCol(){
		meinGuiText.color = defaultCol;
	}

	public void guiTextHalfCol(){
		meinGuiText.color = halfCol;
	}

	public void guiTextSelectCol(){
		meinGuiText.color = selectCol;
	}

	public void setNewCol(Color neuCol){
		meinGuiText.color = neuCol;
	}

	public Color getCurrentCol(){
		return meinGuiText.color;
	}
	#endregion
	#region gui text functions
	public void setNewText(string neuText){
		meinGuiText.text = neuText;
	}
	#endregion

	#region gui visiblity
	public void guiTextEnable(){
		meinGuiText.enabled = true;
	}
	
	public void guiTextDisable(){
		meinGuiText.enabled = false;
	}
	#endregion

	#region gui scale functions
	public void guiTextDefaultScale(){
		meinTransform.localScale = defaultTouchScale;
	}

	public void guiTextLargeScale(){
		meinTransform.localScale = largeTouchScale;
	}
	#endregion

	#region getters
	public string getCurrentText(){
		return meinGuiText.text;
	}
	
	#endregion

	#region star function
	public void switchFont(Font neuFont){
		meinGuiText.font = neuFont;
	}
	#endregion

	#region language functions
	/// <summary>
	/// Each language method replaces the current text with its matching inspector string.
	/// </summary>
	public string englishText;
	public void languageEnglish(){
		meinGuiText.text = englishText;
	}
	public string frenchText;
	public void languageFrench(){
		meinGuiText.text = frenchText;
	}
	public string germanText;
	public void languageGerman(){
		meinGuiText.text = germanText;
	}
	public string spanishText;
	public void languageSpanish(){
		meinGuiText.text = spanishText;
	}
	public string italianText;
	public void languageItalian(){
		meinGuiText.text = italianText;
	}
	public string portugueseText;
	public void languagePortuguese(){
		meinGuiText.text = portugueseText;
	}
	public string russianText;
	public void languageRussian(){
		meinGuiText.text = russianText;
	}
	public string chineseText;
	public void languageChinese(){
		meinGuiText.text = chineseText;
	}
	public string japaneseText;
	public void languageJapanese(){
		meinGuiText.text = japaneseText;
	}
	public string koreanText;
	public void languageKorean(){
		meinGuiText.text = koreanText;
	}
	#endregion
}
