using UnityEngine;

public class Links : MonoBehaviour {

    /// <summary>
    /// Parent applied every frame; null until a sphere clone is hit.
    /// </summary>
    public Transform p;

    // Use this for initialization
	void Start () {
        p = null;
	}
	
	// Update is called once per frame
	void Update () {
        // Reassigned each frame, so setting the parent elsewhere is overwritten on the next
        // Update.
        this.transform.parent = p;
	}

    void OnCollisionEnter(Collision collision)
    {
        // Matches by exact clone name; renaming the prefab stops the attach.
        if (collision.gameObject.name == "spere(Clone)")
        {
            
            // High drag nearly freezes the hit sphere so the attached object stays put.
            collision.rigidbody.drag = 100;
            collision.rigidbody.angularDrag = 100;


            p = collision.transform;
        }
    }
}
