/*
 * Raises a platform once, after something enters its trigger. OnTriggerEnter sets activateRaise
 * and starts two particle systems and a sound picked at random in Start. Each Update then lifts
 * the platform 0.015 units until its height reaches maxHeight, and then stops the effects and the
 * rise.
 */
using System;
using UnityEngine;

public class CONTROL_hangingPlatform : MonoBehaviour
{
	public Transform platformTRANS;
	public float maxHeight;
	float currentHeight;
	Vector3 tempPos;
	bool activateRaise;
	public ParticleSystem[] frictionPtc;
	public AudioSource audioNode;
	public AudioClip[] audioClips;
	private void Awake( )
	{
		this.currentHeight = this.platformTRANS.position.y;
		// This sets the object's layer at runtime and overrides whatever layer was set in the
		// editor.
		base.gameObject.layer = 12;
	}

	private void Start( )
	{
		// The integer overload of Random.Range excludes its maximum, so any index from 0 to
		// Length-1 can be chosen. An empty array makes the indexing throw.
		this.audioNode.clip = this.audioClips[UnityEngine.Random.Range(0, this.audioClips.Length)];
	}

	private void Update( )
	{
		if (this.activateRaise)
		{
			this.raisePlatform();
		}
	}

	/// <summary>
	/// Any collider entering fires this. Entering again after the top is reached restarts the
	/// effects, which raisePlatform stops on the next frame because the height is already at or
	/// above maxHeight.
	/// </summary>
	private void OnTriggerEnter( )
	{
		this.activateRaise = true;
		this.frictionPtc[0].Play();
		this.frictionPtc[1].Play();
		this.audioNode.Play();
	}

	private void raisePlatform( )
	{
		if (this.currentHeight < this.maxHeight)
		{
			// The step is per frame, so the rise speed depends on frame rate. The last step can
			// overshoot maxHeight by up to 0.015.
			this.currentHeight += 0.015f;
			this.tempPos = this.platformTRANS.position;
			this.tempPos.y = this.currentHeight;
			this.platformTRANS.position = this.tempPos;
		}
		else
		{
			this.activateRaise = false;
			this.frictionPtc[0].Stop();
			this.frictionPtc[1].Stop();
			this.audioNode.Stop();
		}
	}
}
