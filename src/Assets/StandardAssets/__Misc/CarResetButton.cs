/*
 * Finds the controller on the car-tagged object at start so a UI button can call its ResetCarEU
 * method.
 */
using UnityEngine;

public class CarResetButton : MonoBehaviour {

    public RCCCarControllerV2 carControllerV2Script;

    void Start()
    {
        carControllerV2Script = GameObject.FindGameObjectWithTag("car").GetComponent<RCCCarControllerV2>();
    }

    public void ResetCarButton()
    {
        carControllerV2Script.ResetCarEU();
    }
}
