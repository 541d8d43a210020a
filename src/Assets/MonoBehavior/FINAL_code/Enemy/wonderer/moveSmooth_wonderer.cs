/*
 * Eases this object toward target each frame with per-axis SmoothDamp while enabled. enableSmooth
 * starts the loop and disableSmooth lets it end.
 */
using UnityEngine;
using System.Collections;

public class moveSmooth_wonderer : MonoBehaviour {

	public Transform target;
	public float smoothTime = 0.15f;
	/// <summary>
	/// Carries each axis's current speed between calls; SmoothDamp reads and updates it by ref, and
	/// it is kept across re-enables.
	/// </summary>
	Vector3 velocity;
	
	bool activated = false;
	bool inTimer = false;
	
	public void enableSmooth(){
		activated = true;
		if(!inTimer){
			StartCoroutine(calculateSmooth());
		}
	}
	
	public void disableSmooth(){
		activated = false;
	}
	
	IEnumerator calculateSmooth(){
		inTimer = true;
		while(activated){
			
			transform.position = new Vector3(
                Mathf.SmoothDamp(transform.position.x, target.position.x, ref velocity.x, smoothTime),
                Mathf.SmoothDamp(transform.position.y, target.position.y, ref velocity.y, smoothTime),
                Mathf.SmoothDamp(transform.position.z, target.position.z, ref velocity.z, smoothTime));
			
			// Waits for the end of the frame, so the follow step runs after that frame's other
			// updates.
			yield return new WaitForEndOfFrame();
		}
		inTimer = false;
	}
}
