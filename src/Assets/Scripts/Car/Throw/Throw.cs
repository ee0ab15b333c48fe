/*
 * Each Fire1 press spawns a copy of the ball and launches it forward.
 */
using UnityEngine;

public class Throw : MonoBehaviour {

    public Rigidbody ball;
    public float throwPower = 10;

    void Update () {
		
        if (Input.GetButtonDown("Fire1")) {
            Rigidbody instance;
            instance = Instantiate(ball, transform.position, transform.rotation);
            // Speed equals throwPower along this object's local forward axis.
            instance.velocity = transform.TransformDirection(Vector3.forward * throwPower);
           
        }

    }

    void Main()
    {

    }

}
