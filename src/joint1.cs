using UnityEngine;

/// <summary>
/// Same as joint but allows up to ten hinges and has weaker break thresholds.
/// </summary>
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
            if (isAttached < 10)
            {
                gameObject.AddComponent("HingeJoint");
                hingeJoint.connectedBody = collision.rigidbody;
                isAttached++;
            }
            else
            {
                hingeJoint.connectedBody = collision.rigidbody;
            }

            limits = hingeJoint.limits;
            limits.min = -10;
            limits.max = 10;

            // At y = -1 the break force is 160 and the torque is 45.
            hingeJoint.breakForce = 110 - transform.position.y * 50;
            hingeJoint.breakTorque = 25 - transform.position.y * 20;
            hingeJoint.axis = new Vector3(1, 1, 1);

            hingeJoint.limits = limits;
        }
    }
}
