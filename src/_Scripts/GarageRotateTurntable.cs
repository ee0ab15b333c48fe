/*
 * Turns this object around its own up axis at speed degrees per second; 10 gives one full turn
 * every 36 seconds.
 */
using UnityEngine;

[System.Serializable]
public class GarageRotateTurntable : MonoBehaviour
{
    public float speed = 10f;

    public virtual void Update()
    {
        this.transform.Rotate(Vector3.up, this.speed * Time.deltaTime);
    }

    public virtual void Main()
    {
    }
}
