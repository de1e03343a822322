using UnityEngine;

public class destroy : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        // Removed when it falls below y = -3 or when a reset is flagged.
        if (transform.position.y < -3 || shoot.isReSet)
        {
            Destroy(this.gameObject);
        }
	}
}
