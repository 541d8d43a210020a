/*
 * Places the player and the camera at one of several start transforms, chosen by an index saved in
 * PlayerPrefs. On first run the key is created with 0, which matches the field's default. setPrefs
 * stores the index to use the next time this Start runs.
 */
using UnityEngine;

public class CONTROL_initialPosition : MonoBehaviour
{
	public Transform dodoTrans;
	public Transform camTrans;
	public GameObject cameraParentNode;
	public Transform[] startPositions;
	int startPosIndex;
	public CAMERA_smoothLocationSwitch smoothLocSwitchCAM;
	Vector3 IndexPos;

	private void Start( )
	{
		if (PlayerPrefs.HasKey("doorRoomStartPosIndex"))
		{
			this.startPosIndex = PlayerPrefs.GetInt("doorRoomStartPosIndex");
		}
		else
		{
			PlayerPrefs.SetInt("doorRoomStartPosIndex", 0);
		}

		// The saved index is used without a range check, so it must be within startPositions.
		this.IndexPos = this.startPositions[this.startPosIndex].position;
		this.dodoTrans.position = this.IndexPos;
		this.camTrans.position = this.IndexPos;
		this.smoothLocSwitchCAM.switchY(this.IndexPos);
	}

	/// <summary>
	/// The new index takes effect only when Start runs again, after a later scene load.
	/// </summary>
	public void setPrefs( int doorIndex )
	{
		PlayerPrefs.SetInt("doorRoomStartPosIndex", doorIndex);
	}
}
