/*
 * Each frame turns this object so its forward axis points against the camera's view direction and
 * its up axis along the camera's down. myCamera must be assigned.
 */
using UnityEngine;

[System.Serializable]
public class PickUpsLookAtCamera : MonoBehaviour
{
    public Camera myCamera;

    public virtual void Update()
    {
        this.transform.LookAt(this.transform.position + (this.myCamera.transform.rotation * Vector3.back), this.myCamera.transform.rotation * Vector3.down);
    }

    public virtual void Main()
    {
    }
}
