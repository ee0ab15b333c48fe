/*
 * Turns this object each frame so it lies parallel to the camera's view.
 */
using UnityEngine;
using UnityEngine.UI;

public class EnemyCarHealthLookAtCamera : MonoBehaviour
{
    public Camera myCamera;

    void Start()
    {
        //Find Camera
        myCamera = GameObject.Find("RCCMainCamera").GetComponent<Camera>();

    }

    /// <summary>
    /// Forward is set opposite the camera's forward, and up opposite the camera's up.
    /// </summary>
    void Update()
    {
        //Make this object face the Camera

        transform.LookAt(transform.position + myCamera.transform.rotation * Vector3.back, myCamera.transform.rotation * Vector3.down);

    }

    void Main()
    {

    }
}
