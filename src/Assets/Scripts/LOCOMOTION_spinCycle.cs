/*
 * Runs a spin sequence while something is inside the trigger: a 180 degree turn clip, then a 360
 * degree turn clip, each followed by a 1.5 s pause, with both collider animations replayed at each
 * turn. Afterwards spinCheck runs again 0.1 s later and repeats only if still activated; inTimer
 * blocks overlapping runs.
 */
using UnityEngine;
using System.Collections;

public class LOCOMOTION_spinCycle : MonoBehaviour
{

    public Animation spinGeo;
    public bool activated;
    public Animation topCollide;
    public Animation bottomCollide;
    private bool inTimer;

	// Use this for initialization
    void Awake()
    {
        gameObject.layer = 12;
	}

    void OnTriggerEnter()
    {
        activated = true;
        spinCheck();
    }

    void OnTriggerExit()
    {
        activated = false;
    }

    void spinCheck()
    {
        if (activated && !inTimer)
        {
            StartCoroutine(spinAnim());
        }
    }

    IEnumerator spinAnim()
    {
        inTimer = true;
        spinGeo.Play("spinCycle_180Turn");
        topCollide.Play("spinCycle_colliderOnOff");
        bottomCollide.Play("spinCycle_colliderOnOff");
        yield return new WaitForSeconds(spinGeo["spinCycle_180Turn"].length + 1.5f);
        spinGeo.Play("spinCycle_360Turn");
        topCollide.Play("spinCycle_colliderOnOff");
        bottomCollide.Play("spinCycle_colliderOnOff");
        yield return new WaitForSeconds(spinGeo["spinCycle_360Turn"].length + 1.5f);
        inTimer = false;
        Invoke("spinCheck", 0.1f);
    }
}
