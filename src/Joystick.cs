using UnityEngine;

/// <summary>
/// The rotate-view touch pad in the bottom-right corner, under the in-play "Rotate_View" box.
/// While the finger is held on it, isActived is true and position is the finger's offset from
/// the pad's centre, -1..1 on each axis; otherwise isActived is false and position is zero.
/// </summary>
public class Joystick : MonoBehaviour {
	public Vector2 position;
	public bool isActived;
	
	// Update is called once per frame
	void Update () {
		// The pad spans 0.80..1.00 of the width and, from the bottom, 0.05..0.15 of the height.
		float x = (Input.mousePosition.x / Screen.width - 0.90f) / 0.10f;
		float y = (Input.mousePosition.y / Screen.height - 0.10f) / 0.05f;
		isActived = Input.GetMouseButton (0) && x >= -1 && x <= 1 && y >= -1 && y <= 1;
		position = isActived ? new Vector2 (x, y) : new Vector2 (0, 0);
	}
}
