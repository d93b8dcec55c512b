/*
 * Turns the camera with the mouse: x maps to a yaw of -90 to 0 degrees and y to a pitch of 90 to
 * 0.
 */
using UnityEngine;

[System.Serializable]
public class MainCameraMove : MonoBehaviour {
	public void  Start () {
	
	}

	public void  Update () {
		
 		var angleX = Input.mousePosition.x / Screen.@width * 90 - 90;
		var angleY = Input.mousePosition.y / Screen.@height * 90 - 90;
		transform.rotation = Quaternion.AngleAxis(angleX, new Vector3(0, 1, 0))
			* Quaternion.AngleAxis(-angleY, new Vector3(1, 0, 0));
	}

}
