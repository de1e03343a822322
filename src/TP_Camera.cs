/*
 * Yaws this object by the frame-to-frame horizontal drag of the right touch pad.
 */
using UnityEngine;

public class TP_Camera : MonoBehaviour {
	
	public static Joystick rotPad;
	
	private int startPad = 0;
	private float mouseX = 0f;
	private float mouseY = 0f;
	private float PosNow;
	
	private float velX = 0f;
	private float velY = 0f;
	private float velZ = 0f;
	private float deadZone;
	private float count;

	void Start () {

		startPad = 0;
		rotPad = GameObject.Find("RightTouchPad").GetComponent<Joystick>();
		Screen.orientation = ScreenOrientation.Portrait;
		iPhoneSettings.screenCanDarken = false;	    // Don't dim screen
	    
	}
	
	void Update () {

		if (rotPad.position.x == 0f) {
			startPad = 0;
		}
		else
		{
			// The first touched frame only stores the x, so rotation starts at zero rather than
			// jumping.
			if (startPad == 0) {
				PosNow = rotPad.position.x;	
			}
			// Example: x moving 0.01 in a 0.02 s frame adds 1 degree of yaw.
			transform.eulerAngles = new Vector3(transform.eulerAngles.x, transform.eulerAngles.y + Time.deltaTime * (rotPad.position.x - PosNow) * 5000f, transform.eulerAngles.z);
			PosNow = rotPad.position.x;
			startPad++;
		}
		
	}
}
