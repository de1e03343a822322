using UnityEngine;

public class rotaete : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        if (shoot.isReSet)
        {
            // Resets rotation to zero on every frame the reset flag is set.
            transform.eulerAngles = new Vector3(0, 0, 0);
        }
	}
}
