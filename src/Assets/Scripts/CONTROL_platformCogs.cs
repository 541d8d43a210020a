/*
 * Turns two cog joints in opposite directions by an angle derived from this object's y position,
 * or its z position when horizontal, at one full turn per circumference of travel.
 */
using UnityEngine;

public class CONTROL_platformCogs : MonoBehaviour
{
    private Transform parentTrans;
    public Transform cogJntOne;
    public Transform cogJntTwo;
    public float diameter;
    public float circumference;
    private float cogRot;
    public bool horizontal;

	// Use this for initialization
	void Start ()
    {
        parentTrans = transform;
        // Overwrites any inspector value: diameter 1 gives 3.1416, so moving 1.5708 units turns
        // the cogs 180 degrees.
        circumference = 3.1416f * diameter;
	}
	
	// Update is called once per frame
	void Update ()
    {
        cogRotation();
	}

    private void cogRotation()
    {
        if (horizontal)
        {
            cogRot = -parentTrans.position.z / circumference * 360f;
        }
        else
        {
            cogRot = -parentTrans.position.y / circumference * 360f;
        }

         cogJntOne.eulerAngles = new Vector3(cogRot, 0f, 0f);
         cogJntTwo.eulerAngles = new Vector3(-cogRot, 0f, 0f);
    }
}
