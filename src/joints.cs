using UnityEngine;

/// <summary>
/// Makes at most one hinge to a sphere; its limits are widened to ±45.
/// </summary>
public class joints : MonoBehaviour {
    public int isAttached;
    public JointLimits limits;
	// Use this for initialization
	void Start () {
        isAttached = 0;
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    void OnCollisionEnter(Collision collision)
    {
        if (collision.gameObject.name == "spere(Clone)")
        {
            // A hinge is added only on the first hit; later hits just reapply force, torque and
            // limits.
            if (isAttached < 1)
            {
                gameObject.AddComponent("HingeJoint");
                hingeJoint.connectedBody = collision.rigidbody;
            }

            // Counts every sphere hit, not only the hits that create a hinge.
            isAttached++;
            // Once the hinge has broken off there is nothing left to set.
            if (hingeJoint == null)
                return;
            limits = hingeJoint.limits;
            hingeJoint.breakForce = 30;
            hingeJoint.breakTorque = 5;
            limits.min = -45;
            limits.max = 45;

            hingeJoint.limits = limits;
            hingeJoint.useLimits = true;
        }
    }
}
