using UnityEngine;

public class CameraRotator : MonoBehaviour {

	// Update is called once per frame
	void Update () {
		// Spins 0.5 degrees per frame around the local Y axis, so the speed depends on frame rate:
		// at 30 fps that is 15 degrees per second.
		transform.localEulerAngles=new Vector3(transform.localEulerAngles.x,transform.localEulerAngles.y+0.5f,transform.localEulerAngles.z);
	}
}
