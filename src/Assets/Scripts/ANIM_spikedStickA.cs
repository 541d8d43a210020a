/*
 * Swings a spiked stick when something enters its trigger, then plays a reset animation after the
 * attack. attackType picks the B clip pair, or the A pair when false. The inUse flag blocks a new
 * swing until the reset clip has finished.
 */
using UnityEngine;
using System.Collections;

public class ANIM_spikedStickA : MonoBehaviour
{
    public bool useButton = true;
    public bool attackType;
    public AudioSource spikeyAudio;

    public AudioClip attackSound;
    public AudioClip resetSound;

    private string attackChoice;
    private string resetChoice;

    public string attackA;
    public string resetA;
    public string attackB;
    public string resetB;

    public ANIM_floorButton buttonNode;

    public TrailRenderer whooshTrail;

    /// <summary>
    /// Set on trigger entry and cleared only at the end of attackTimer, so entries during a swing
    /// start no new attack.
    /// </summary>
    private bool inUse;

	// Use this for initialization
	void Awake ()
    {
        gameObject.layer = 12;

        if (attackType)
        {
            attackChoice = attackB;
            resetChoice = resetB;
        }
        else
        {
            attackChoice = attackA;
            resetChoice = resetA;
        }
	}

    void attack()
    {
        spikeyAudio.clip = attackSound;
        spikeyAudio.Play();
        whooshTrail.enabled = true;
        animation.Play(attackChoice);
        StartCoroutine(attackTimer(attackChoice, resetChoice));
    }

    IEnumerator attackTimer(string animAttackChoice, string animResetChoice)
    {
        // Holds the attack pose for one extra second beyond the attack clip's length before the
        // reset starts.
        yield return new WaitForSeconds(animation[animAttackChoice].length+1f);
        spikeyAudio.clip = resetSound;
        spikeyAudio.Play();
        whooshTrail.enabled = false;
        animation.Play(animResetChoice);
        yield return new WaitForSeconds(animation[animResetChoice].length);
        inUse = false;
    }

    void OnTriggerEnter()
    {
        // The linked floor button gets +1 on every entry and -1 on every exit, even while a swing
        // is running.
        if (useButton)
        {
            buttonNode.buttonPress(1f);
        }
        if (inUse == false)
        {
            attack();
            inUse = true;
        }
    }

    void OnTriggerExit()
    {
        if (useButton)
        {
            buttonNode.buttonPress(-1f);
        }
    }
}
