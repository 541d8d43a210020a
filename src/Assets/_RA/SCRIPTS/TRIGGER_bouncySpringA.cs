using UnityEngine;

public class TRIGGER_bouncySpringA : MonoBehaviour {
	///////////
	// the spring's bounce animation
	///////////
	public string bounceAnimName = "bounce";
	
	// the dodo bounced: expand and contract the spring
	public void doBounceObjectAnim () {
		animation.Play(bounceAnimName);
	}
}
