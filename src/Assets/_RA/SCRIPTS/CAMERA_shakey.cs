/*
 * Jolts the object's local position at random in x and y for shakeTime seconds, then restores it.
 * A shaking flag drops calls made mid-shake, so a second call cannot capture a shaken position as
 * its rest point.
 */
using UnityEngine;
using System.Collections;

public class CAMERA_shakey : MonoBehaviour {
	///////////
	// how far and how long the camera shakes
	///////////
	public float shakeAmount = 0.1f;
	public float shakeTime = 0.3f;
	
	private Transform meinTrans;
	private Vector3 restPosition;
	private bool shaking;
	
	void Awake () {
		meinTrans = transform;
	}
	
	// Shake the camera for a moment, then put it back
	public void shakeCamera () {
		if(!shaking) {
			StartCoroutine(shakeTimer());
		}
	}
	
	IEnumerator shakeTimer () {
		shaking = true;
		restPosition = meinTrans.localPosition;
		float shakeEnd = Time.time + shakeTime;
		while(Time.time < shakeEnd) {
			// Each frame, the offsets fall within plus or minus half of shakeAmount (0.1 gives
			// ±0.05), and z is left unchanged.
			meinTrans.localPosition = new Vector3(restPosition.x + (Random.value - 0.5f) * shakeAmount,
			                                      restPosition.y + (Random.value - 0.5f) * shakeAmount,
			                                      restPosition.z);
			yield return null;
		}
		meinTrans.localPosition = restPosition;
		shaking = false;
	}
}
