/*
 * Finds the controller on the car-tagged object at start so a UI button can set its repairNow
 * flag.
 */
using UnityEngine;

public class CarRepairButton : MonoBehaviour {

    public RCCCarControllerV2 carControllerV2Script;

    void Start()
    {
        carControllerV2Script = GameObject.FindGameObjectWithTag("car").GetComponent<RCCCarControllerV2>();
    }

    public void RepairCarButton()
    {
        carControllerV2Script.repairNow = true;
    }
}
