/*
 * Slides a menu page in and out along its local axes with Mathf.SmoothStep, driven by coroutines
 * that menuEnter and menuExit start. Entering snaps the page to x = -0.14, then eases x from -0.3
 * to 0.25 over smoothLength seconds. Exiting waits 0.15 s, then eases y from the height saved in
 * Start down to -0.4 over exitSmoothLength while pinning x to exitPosX. origYPos is captured in
 * Start, so calls made before Start use 0.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class CONTROL_mainMenuPage : MonoBehaviour {

    Transform meinTransform;
    Vector3   tempVector3;

    float enterTimeOfStart;
    float exitTimeOfStart;
    float enterCalcTime;
    float exitCalcTime;
    float waitLength;
    float origYPos;

    public float exitPosX;

    float smoothLength = 1.0f;

    float exitSmoothLength = 1.25f;

    void Awake()
    {

        // Cache the transform for quicker access. Transform is a component like MeshFilter.
        meinTransform = transform;

    }

    void Start()
    {

        // Every later position keeps this resting height except during the exit slide.
        origYPos = meinTransform.localPosition.y;

    }

    public void menuEnter()
    {

        meinTransform.localPosition = setInitialEnterPosition();
        
        // The enter coroutine measures elapsed time from here, so the slide always begins at t =
        // 0.
        enterTimeOfStart = Time.time;
        StartCoroutine(menuEnterCalculate());

    }

    public void menuExit()
    {

        StartCoroutine(menuExitCalculate());

    }

    Vector3 setInitialEnterPosition()
    {
        
        return new Vector3(-0.14f, origYPos, 0f);
    }

    public void setLocalPosition(Vector3 newPos)
    {
        meinTransform.localPosition = newPos;
    }

    public void setFirstPosition()
    {

        Vector3 tempVector = meinTransform.localPosition;
        // Uses 0.25, the end point of the enter slide.
        tempVector = new Vector3(0.25f, tempVector.y, tempVector.z);
        meinTransform.localPosition = tempVector;

    }

    public void setSecondPosition()
    {

        Vector3 tempVector = meinTransform.localPosition;
        // Uses -0.3, the start point of the enter slide.
        tempVector = new Vector3(-0.3f, tempVector.y, tempVector.z);
        meinTransform.localPosition = tempVector;

    }

    IEnumerator menuExitCalculate()
    {
        yield return  new WaitForSeconds(0.15f);
        
        exitTimeOfStart = Time.time;

        // SmoothStep clamps t to 1 and then returns exactly -0.4, so this loop always ends once
        // exitSmoothLength has elapsed.
        while (meinTransform.localPosition.y > -0.4f)
        {
            
            exitCalcTime = (Time.time - exitTimeOfStart) / exitSmoothLength; 
            meinTransform.localPosition = new Vector3(exitPosX, Mathf.SmoothStep(origYPos, -0.4f, exitCalcTime), 0f); 
            yield return null; 
        } 

    }

    IEnumerator menuEnterCalculate()
    {

        // When t reaches 1, x is exactly 0.25 and the loop stops. For example, at t = 0.5
        // SmoothStep gives -0.3 + 0.55 × 0.5 = -0.025.
        while (meinTransform.localPosition.x < 0.25f)
        {
            
            enterCalcTime = (Time.time - enterTimeOfStart) / smoothLength; 
            meinTransform.localPosition = new Vector3(Mathf.SmoothStep(-0.3f, 0.25f, enterCalcTime), origYPos, 0f);
            
            //returning null means wait for a frame 
            yield return null; 
        }

        
    }

}
