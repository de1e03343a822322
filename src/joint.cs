using UnityEngine;

/// <summary>
/// Adds a hinge on each cube hit, up to two; later hits rebind the first hinge left.
/// </summary>
public class joint : MonoBehaviour {
    public int isAttached;
    public JointLimits limits;
	// Use this for initialization
	void Start () {
        isAttached = 0;
	}
	
	// Update is called once per frame
	void Update () {
        if (transform.position.y < -3 || shoot.isReSet)
        {
            Destroy(this.gameObject);
        }
    }

    void OnCollisionEnter(Collision collision)
    {
        if (collision.gameObject.name == "cube2(Clone)")
        {
            HingeJoint hinge = hingeJoint;
            if (isAttached < 2)
            {
                // Once the cap is reached, hits only retarget the existing hinge instead of adding
                // more.
                hinge = (HingeJoint)gameObject.AddComponent("HingeJoint");
                hinge.connectedBody = collision.rigidbody;
                isAttached++;
            }
            else
            {
                // Every hinge has broken off, so there is none left to retarget.
                if (hinge == null)
                    return;
                hinge.connectedBody = collision.rigidbody;
            }
            
            // JointLimits is a struct, so the copy is edited and assigned back at the end.
            limits = hinge.limits;
            limits.min = -10;
            limits.max = 10;

            // Break thresholds grow as the body gets lower; at y = -1 force is 1100 and torque
            // 190.
            hinge.breakForce = 500-transform.position.y*600;
            hinge.breakTorque = 90-transform.position.y*100;
            hinge.axis = new Vector3(1,1,1);

            hinge.limits = limits;
            hinge.useLimits = true;
        }
    }
}
