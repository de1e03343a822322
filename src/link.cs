using UnityEngine;

public class link : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    /// <summary>
    /// Marks the hit cube red, slows it heavily and parents this object to it.
    /// </summary>
    void OnCollisionEnter(Collision collision)
    {
        if (collision.gameObject.name == "cube(Clone)")
        {
            collision.rigidbody.drag = 50;
            collision.rigidbody.angularDrag = 50;
            collision.gameObject.renderer.material.color = Color.red;
            // Parented once on contact; nothing here undoes the parenting.
            this.transform.parent = collision.transform;
        }
    }
}
