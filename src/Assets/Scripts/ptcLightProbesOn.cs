using UnityEngine;

public class ptcLightProbesOn : MonoBehaviour
{

    public ParticleSystemRenderer ptcR;

	// Use this for initialization
	void Start ()
    {
        // Set once at start. Update does nothing.
        ptcR.useLightProbes = true;	
	}
	
	// Update is called once per frame
	void Update ()
    {
	}
}
