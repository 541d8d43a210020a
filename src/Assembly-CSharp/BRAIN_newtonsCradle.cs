/*
 * Plays a swing animation when any trigger collider enters and stops it as soon as any one exits;
 * Awake puts this object on layer 12.
 */
using UnityEngine;

public class BRAIN_newtonsCradle : MonoBehaviour {

    public Animation animNode;

    void Awake()
    {
        gameObject.layer = 12;
    }

    void OnTriggerEnter()
    {

        animNode.Play("swingAttack");
    
    }

    void OnTriggerExit()
    {

        animNode.Stop();

    }

}
