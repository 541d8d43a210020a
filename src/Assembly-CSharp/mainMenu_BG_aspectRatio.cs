/*
 * Enables one background plane based on the screen aspect ratio; ratios that match no case enable
 * none.
 */
using UnityEngine;
using System.Globalization;

public class mainMenu_BG_aspectRatio : MonoBehaviour {

    public Renderer[] bgPlanes;

    public float widthHeightRatio;

    string tempString;
    string ratioString;

    // Use this for initialization
    void Start ()
    {

        setGuiScale();

    }

    void setGuiScale()
    {

        widthHeightRatio = (float)Screen.width / (float)Screen.height;

        // The invariant culture keeps the decimal separator a dot, so the three-character prefix
        // always looks like "1.7".
        tempString = widthHeightRatio.ToString("0.000", CultureInfo.InvariantCulture);
        // Keeps the first three characters, which truncates rather than rounds. For example,
        // 1136/640 = 1.775 formats as "1.775" and becomes "1.7", and a portrait ratio like 0.563
        // becomes "0.5", which hits the default.
        ratioString = tempString[0].ToString();
        ratioString += tempString[1].ToString();
        ratioString += tempString[2].ToString();

        switch (ratioString)
        {
            //IPHONE4-4S
            case "1.5":
            case "1.4":
                bgPlanes[1].enabled = true;
            break;

            //IPHONE5
            case "1.7":
                bgPlanes[2].enabled = true;
            break;

            //IPAD
            case "1.3":
                bgPlanes[0].enabled = true;
            break;

            //KINDLE
            case "1.6":
                bgPlanes[3].enabled = true;
                break;



            default:
            break;

        }

    }
}
