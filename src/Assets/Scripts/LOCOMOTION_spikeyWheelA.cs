/*
 * Spins the wheel transform about its local x axis at speed degrees per second, only while
 * something is inside this object's trigger.
 */
using UnityEngine;

public class LOCOMOTION_spikeyWheelA : MonoBehaviour
{
    public Transform wheelAnim;
    private bool isActivated;
    public float speed = 32f;

    // Use this for initialization
    void Awake()
    {
        gameObject.layer = 12;
    }

    // Update is called once per frame
    void Update()
    {
        if (isActivated)
        {
            wheelAnim.Rotate(speed * Time.deltaTime, 0f, 0f);
        }
    }

    void OnTriggerEnter()
    {
        isActivated = true;
    }

    void OnTriggerExit()
    {
        isActivated = false;
    }
}
