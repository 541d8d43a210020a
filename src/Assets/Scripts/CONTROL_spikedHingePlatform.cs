/*
 * Tips a spiked hinge platform down and back up in cycles while something stays in its trigger.
 * Each cycle waits 3 s, plays the opposite hinge animation with the chosen sound, and toggles the
 * platform collider. Afterwards hingeMovement is invoked 0.15 s later and starts another cycle
 * only if activateHinge is still set.
 */
using UnityEngine;
using System.Collections;

public class CONTROL_spikedHingePlatform : MonoBehaviour
{
    //animate when player goes onto the platform
    public bool hingeDown;
    public bool activateHinge;
    public bool inHingeTimer;

    public Animation hingeAnimNode;
    public Collider hingePlatformCollider;

    public AudioClip[] hingeSounds;
    private AudioSource meinAudio;
    private float hingeUpTime;
    private float hingeDownTime;
    private AudioClip hingeSound;

	// Use this for initialization
	void Awake ()
    {
        gameObject.layer = 12;
        meinAudio = audio;
        // The collider comes back 0.15 s before the up clip ends.
        hingeUpTime = hingeAnimNode["hingeUp"].length-0.15f;
        hingeDownTime = hingeAnimNode["hingeDown"].length;
        // One sound is picked at random per platform at load and reused for every move.
        hingeSound = hingeSounds[Random.Range(0,hingeSounds.Length)];
    }

    void hingeMovement()
    {
        if (activateHinge && !inHingeTimer)
        {
            StartCoroutine(hingeAnimTimer());
        }
    }

    IEnumerator hingeAnimTimer()
    {
        inHingeTimer = true;
        if (hingeDown)
        {
            yield return new WaitForSeconds(3f);
            hingeAnimNode.Play("hingeUp");
            playHingeAudio();
            yield return new WaitForSeconds(hingeUpTime);
            colliderEnableDisable(true);
            hingeDown = false;
        }
        else
        {
            yield return new WaitForSeconds(3f);
            hingeAnimNode.Play("hingeDown");
            playHingeAudio();
            // Going down, the collider turns off as the animation starts rather than when it ends.
            colliderEnableDisable(false);
            yield return new WaitForSeconds(hingeDownTime);
            hingeDown = true;
        }
        inHingeTimer = false;
        Invoke("hingeMovement",0.15f);
    }

    void colliderEnableDisable(bool turnOn)
    {
        hingePlatformCollider.enabled = turnOn;
    }

    void OnTriggerEnter()
    {
        activateHinge = true;
        hingeMovement();
    }

    void OnTriggerExit()
    {
        activateHinge = false;
    }

    void playHingeAudio()
    {
        meinAudio.clip = hingeSound;
        meinAudio.Play();
    }
}
