/*
 * Moves a platform between its down and up states in an endless loop. Start launches hingeDelay.
 * After its wait, hingeDelay calls playAnim, which plays the next clip and sound, toggles the
 * collider and flips animDown, then starts hingeDelay again. The collider is off while the
 * platform is down.
 */
using System.Collections;
using UnityEngine;

public class BRAIN_hingePlatform : MonoBehaviour
{
	public Animation hingeAnimCtrl;
	public Collider platformCollider;
	public AudioClip hingeDownSound;
	public AudioClip hingeUpSound;
	public AudioSource meinAudio;
	public bool animDown = true;
	private void Start( )
	{
		this.meinAudio = base.audio;
		base.StartCoroutine(this.hingeDelay());
	}

	private void playAnim( )
	{
		if (this.animDown)
		{
			this.meinAudio.clip = this.hingeDownSound;
			this.meinAudio.Play();
			this.hingeAnimCtrl.Play("hingePlatform_down");
			// The collider is disabled while the platform is down, so nothing can stand on it.
			this.platformCollider.enabled = false;
			this.animDown = false;
		}
		else
		{
			this.meinAudio.clip = this.hingeUpSound;
			this.meinAudio.Play();
			this.hingeAnimCtrl.Play("hingePlatform_up");
			this.platformCollider.enabled = true;
			this.animDown = true;
		}

		base.StartCoroutine(this.hingeDelay());
	}

	private IEnumerator hingeDelay( )
	{
		// Both directions wait the up clip's length plus 3 s. For example, a 1 s clip gives a 4 s
		// step.
		yield return new WaitForSeconds(hingeAnimCtrl["hingePlatform_up"].length + 3f);
		this.playAnim();
		yield break;
	}
}
