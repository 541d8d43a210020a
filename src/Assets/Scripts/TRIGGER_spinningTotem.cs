using UnityEngine;

public class TRIGGER_spinningTotem : MonoBehaviour
{
    public Animation moveDownParent;
    public int stage;
	// Use this for initialization
	void Start ()
    {
	}
	
	// Update is called once per frame
	void Update ()
    {
	
	}

    void OnTriggerEnter(Collider hit)
    {
        // Only the object tagged CharCtrl_dodo advances the totem.
        if (hit.tag == "CharCtrl_dodo")
        {
            if (stage == 0)
            {
                moveDownParent.Play("spinningTotem_down1");
            }
            else if(stage == 1)
            {
                moveDownParent.Play("spinningTotem_down2");
            }
            else
            {
                //end of totem pole animation
            }
            // Keeps counting on every entry. From stage 2 on, nothing plays.
            stage++;
        }
    }
}
