using UnityEngine;

public class rotate : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        if (shoot.isReSet)
        {
            // The rotation step grows with elapsed game time, so it spins faster the longer the
            // game runs.
            transform.Rotate(Time.time * transform.forward);
        }
	}
}
