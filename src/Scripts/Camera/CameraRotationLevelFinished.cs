/*
 * Aims the camera at the target once, then circles it about the vertical axis every frame.
 */
using UnityEngine;
using UnityEngine.UI;
//Rotates the camera when Player has completed the game level.

public class CameraRotationLevelFinished : MonoBehaviour
{

    public GameObject target;
    public float rotationSpeed = 0.2f;
    Vector3 point;
    private GameplayController gameScript;
    public bool hasPosition = false;

    void Start()
    {
        gameScript = GameObject.FindGameObjectWithTag("game").GetComponent<GameplayController>();
        hasPosition = false;
    }

    void Update()
    {

        // The target's position is stored once, so later target movement doesn't shift the orbit
        // center.
        if (hasPosition == false)
        {
            point = target.transform.position;
            transform.LookAt(point);
            hasPosition = true;
        }

        // With rotationSpeed 0.2, the camera turns 20 × 0.2 = 4 degrees per second.
        transform.RotateAround(point, new Vector3(0.0f, 1.0f, 0.0f), 20 * Time.deltaTime * rotationSpeed);
    }

    void Main()
    {

    }
}
