/*
 * Spins the object at 40 degrees per second about the negative Y axis, at any frame rate.
 */
using UnityEngine;

public class RotatePickUpImage : MonoBehaviour
{
    void Update()
    {
        // Scaling by deltaTime gives, for example, about 0.67 degrees per frame at 60 frames per
        // second.
        transform.Rotate(new Vector3(0, -40, 0) * Time.deltaTime);
    }
}
