/*
 * Hinges the object to each cube2 clone it hits, up to ten hinges, and destroys it below y = -3 or
 * on reset.
 */
using UnityEngine;

public class joint1 : MonoBehaviour
{
    public int isAttached;
    public JointLimits limits;
    // Use this for initialization
    void Start()
    {
        isAttached = 0;
    }

    // Update is called once per frame
    void Update()
    {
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
            // isAttached counts hinges added, not ones still present, so after ten hits later
            // cubes retarget the component returned by hingeJoint instead of adding more.
            if (isAttached < 10)
            {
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

            limits = hinge.limits;
            limits.min = -10;
            limits.max = 10;

            // Break limits rise as the object sinks: at y = -1 the force is 160 and the torque 45.
            hinge.breakForce = 110 - transform.position.y * 50;
            hinge.breakTorque = 25 - transform.position.y * 20;
            hinge.axis = new Vector3(1, 1, 1);

            hinge.limits = limits;
            hinge.useLimits = true;
        }
    }
}
