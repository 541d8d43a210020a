/*
 * Stationary rat enemy that reacts when something enters its trigger, reading the player's state
 * to decide whether the rat dies or the player loses health. A kill disables its collider, bounces
 * the player, plays the death clip and sound, and after deathSecs plays smoke effects and hides
 * the rat's renderers. Otherwise it plays an attack sound and a random attack clip followed by
 * idle.
 */
using UnityEngine;
using System.Collections;

public class ratB_staticEnemy : MonoBehaviour
{

    public float deathSecs = 2f;
    public Renderer[] geoRendererChar;
    public Animation animNode;
    public string[] attackAnimClipName;
    public string idleAnimClipName;
    public ParticleSystem deathDustPtc;
    public ParticleSystem skullDustPTC;
    public ParticleSystem hitStarsPTC;
    public ParticleSystem deathSparks;
    public AudioClip smokePuffSound;
    public AudioClip ratAttack;
    public AudioClip ratdeath;
    private BRAIN_health healthBrain;
    private BRAIN_dodo dodoBRAIN;
    private Transform dodoTrans;
    public float killHeight;
    private float killPos;
    private AudioSource meinAudio;

	// Use this for initialization
	void Awake ()
    {
        dodoBRAIN= GameObject.FindWithTag("CharCtrl_dodo").GetComponent<BRAIN_dodo>();
        healthBrain = GameObject.FindWithTag("BRAIN_game").GetComponent<BRAIN_health>();
        dodoTrans = GameObject.FindWithTag("CharCtrl_dodo").GetComponent<Transform>();
        // Fixed at load: the player must be more than 0.15 above the rat's starting height for a
        // jump kill.
        killPos = transform.position.y + 0.15f;
        gameObject.layer = 30;
        meinAudio = audio;
	}

    void OnTriggerEnter()
    {
        hitDetection();
    }

    private void hitDetection()
    {
        // A grounded player is always hurt; an airborne one kills the rat when above killPos or
        // attacking, and is hurt otherwise.
        if (dodoBRAIN.grounded == false)
        {
            if (dodoTrans.position.y > killPos)
            {
                killRat();
            }
            else if (dodoBRAIN.attacking)
            {
                killRat();
            }
            else
            {
                killDodo();
            }
        }
        else
        {
            killDodo();
        }
    }

    private void killDodo()
    {
        healthBrain.minusHealth();
        meinAudio.clip = ratAttack;
        meinAudio.Play();
        attackAnimControl();
    }

    private void killRat()
    {
        // With the collider off, no further trigger entries reach hitDetection.
        collider.enabled = false;
        dodoBRAIN.enemyBounce(4f);
        hitStarsPTC.Play();
        animNode.Play("ratB_deathA");
        meinAudio.clip = ratdeath;
        meinAudio.Play();
        StartCoroutine(deathTimer());
    }

    private void attackAnimControl()
    {
        // The random attack starts at once and idle is queued to play after it ends.
        animNode.PlayQueued(attackAnimClipName[Random.Range(0, attackAnimClipName.Length)], QueueMode.PlayNow);
        animNode.PlayQueued(idleAnimClipName, QueueMode.CompleteOthers);
    }
    
    IEnumerator deathTimer()
    {
        yield return new WaitForSeconds(deathSecs);
        meinAudio.clip = smokePuffSound;
        meinAudio.Play();
        deathDustPtc.Play();
        skullDustPTC.Play();
        deathSparks.Play();
        // Hiding every renderer leaves the rat object itself in place.
        for (int geoR = 0; geoR < geoRendererChar.Length; geoR++)
        {
            geoRendererChar[geoR].enabled = false;
        }
    }
}
