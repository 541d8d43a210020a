/*
 * Plays the turn-on clip of a pain vignette, then one second later uses Invoke by method name to
 * play the turn-off clip at quarter speed.
 */
using UnityEngine;

public class CONTROL_painVignette : MonoBehaviour {

    Animation animNode;

    void Awake()
    {
        animNode = animation;
    }

    public void painAnimOn()
    {
        animNode.Play("painVignette_turnOn");
        Invoke("painAnimOff", 1f);
    }

    void painAnimOff()
    {
        animNode["painVignette_turnOff"].speed = 0.25f;
        animNode.Play("painVignette_turnOff");
    }

}
