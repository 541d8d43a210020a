/*
 * Eases this object toward target on every axis with SmoothDamp over smoothTime. It runs from
 * enableSmooth until disableSmooth clears the flag.
 */
using UnityEngine;
using System.Collections;

public class WANDERER_genericEnv_smoothMove : MonoBehaviour {

	public Transform target;
	
	public float smoothTime = 0.3F;
	/// <summary>
	/// velocity is never reset, so a restarted loop continues from the last speed it reached.
	/// </summary>
	Vector3 velocity = Vector3.zero;
	
	bool isEnabled;

	public void enableSmooth(){
		isEnabled = true;
		StartCoroutine(calculateSmooth());
	}

	public void disableSmooth(){
		isEnabled = false;
	}

	IEnumerator calculateSmooth(){
		while(isEnabled){
			transform.position = new Vector3(Mathf.SmoothDamp(transform.position.x, target.position.x, ref velocity.x, smoothTime),
			                                 Mathf.SmoothDamp(transform.position.y, target.position.y, ref velocity.y, smoothTime),
			                                 Mathf.SmoothDamp(transform.position.z, target.position.z, ref velocity.z, smoothTime));
			// Each step waits for the end of the frame before checking isEnabled again.
			yield return new WaitForEndOfFrame();
		}
	}

}
