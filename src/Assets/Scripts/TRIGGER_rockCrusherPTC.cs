/*
 * On every trigger entry, plays each debris smoke particle system and the crusher sound together.
 */
using UnityEngine;

public class TRIGGER_rockCrusherPTC : MonoBehaviour
{
    public ParticleSystem[] debrisSmokePTC;
    public AudioSource audioNode;

	// Use this for initialization
	void Awake ()
    {
        gameObject.layer = 12;
	}

    void OnTriggerEnter()
    {
        for (int a = 0; a < debrisSmokePTC.Length; a++)
        {
            debrisSmokePTC[a].Play();
        }
        audioNode.Play();
    }
}
