/*
 * Once switchY is called, Update eases the object's y toward that height every frame with
 * SmoothDamp, leaving x and z alone; yVelocity carries the damping speed between frames.
 */
using UnityEngine;

public class CAMERA_smoothLocationSwitch : MonoBehaviour
{
	public float smoothTime = 0.3f;
	float targetY;
	float yVelocity;
	bool switching;

	public void switchY( Vector3 newPos )
	{
		this.targetY = newPos.y;
		this.switching = true;
	}

	private void Update( )
	{
		if (this.switching)
		{
			Vector3 tempPos = base.transform.position;
			tempPos.y = Mathf.SmoothDamp(tempPos.y, this.targetY, ref this.yVelocity, this.smoothTime);
			base.transform.position = tempPos;
		}
	}
}
