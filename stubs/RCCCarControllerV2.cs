// Stand-in for Realistic Car Controller's car controller: only the fields the scripts set and read.
// The car's speed (km/h) follows its Rigidbody; there is no engine, steering or damage model.
using UnityEngine;

public class RCCCarControllerV2 : MonoBehaviour
{
    public float speed;
    public bool canControl = true;
    public bool engineRunning = true;
    public bool mobileController;
    public bool useAccelerometerForSteer;
    public bool steeringWheelControl;
    public bool repairNow;

    void FixedUpdate()
    {
        Rigidbody body = GetComponent<Rigidbody>();
        if (body) speed = body.velocity.magnitude * 3.6f;
        if (repairNow)
        {
            repairNow = false;
            Debug.Log(name + " repaired");
        }
    }

    /// <summary>Puts the car upright, facing the way it faced, and stops it.</summary>
    public void ResetCarEU()
    {
        transform.rotation = Quaternion.Euler(0, transform.rotation.eulerAngles.y, 0);
        Rigidbody body = GetComponent<Rigidbody>();
        if (body) body.velocity = Vector3.zero;
        speed = 0;
    }
}
