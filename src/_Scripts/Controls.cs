/*
 * Applies the saved car control scheme to the player's car and marks the matching option in the
 * UI. Awake reads the saved option and finds the three selection markers. Start finds the car
 * tagged "car" and the pedal objects, then calls one UseControl method, which needs that car
 * reference. Each UseControl method also saves its own number, so calling one later both switches
 * the scheme and keeps it.
 */
using UnityEngine;

[System.Serializable]
public class Controls : MonoBehaviour
{
    public int controlsNumber;
    public GameObject ControlSelected0, ControlSelected1, ControlSelected2, gasPedalUI, brakePedalUI;
    public RCCCarControllerV2 carControllerV2Script;

    public virtual void Awake()
    {
        this.controlsNumber = PlayerPrefs.GetInt("CarControlsOption");
        this.ControlSelected0 = GameObject.Find("ControlSelected0");
        this.ControlSelected1 = GameObject.Find("ControlSelected1");
        this.ControlSelected2 = GameObject.Find("ControlSelected2");
    }

    public virtual void Start()
    {
        this.carControllerV2Script = GameObject.FindGameObjectWithTag("car").GetComponent<RCCCarControllerV2>();
        this.gasPedalUI = GameObject.Find("Gas");
        this.brakePedalUI = GameObject.Find("Brake");
        // Out-of-range values are clamped: a negative value picks scheme 0 and anything above 2
        // picks scheme 2.
        if (this.controlsNumber <= 0)
        {
            this.UseControl0();
        }
        else
        {
            if (this.controlsNumber == 1)
            {
                this.UseControl1();
            }
            else
            {
                if (this.controlsNumber >= 2)
                {
                    this.UseControl2();
                }
            }
        }
    }

    /// <summary>
    /// Mobile control with both tilt steering and steering-wheel control off. The pedal objects are
    /// left as they are.
    /// </summary>
    public virtual void UseControl0()
    {
        this.carControllerV2Script.mobileController = true;
        this.carControllerV2Script.useAccelerometerForSteer = false;
        this.carControllerV2Script.steeringWheelControl = false;
        this.ControlSelected0.SetActive(true);
        this.ControlSelected1.SetActive(false);
        this.ControlSelected2.SetActive(false);
        this.controlsNumber = 0;
        PlayerPrefs.SetInt("CarControlsOption", this.controlsNumber);
    }

    /// <summary>
    /// Mobile control with steering-wheel control on and tilt off. The pedal objects are left as
    /// they are.
    /// </summary>
    public virtual void UseControl1()
    {
        this.carControllerV2Script.mobileController = true;
        this.carControllerV2Script.useAccelerometerForSteer = false;
        this.carControllerV2Script.steeringWheelControl = true;
        this.ControlSelected0.SetActive(false);
        this.ControlSelected1.SetActive(true);
        this.ControlSelected2.SetActive(false);
        this.controlsNumber = 1;
        PlayerPrefs.SetInt("CarControlsOption", this.controlsNumber);
    }

    /// <summary>
    /// Tilt steering. Only this scheme switches the gas and brake objects on.
    /// </summary>
    public virtual void UseControl2()
    {
        this.carControllerV2Script.mobileController = true;
        this.carControllerV2Script.useAccelerometerForSteer = true;
        this.carControllerV2Script.steeringWheelControl = false;
        this.gasPedalUI.SetActive(true);
        this.brakePedalUI.SetActive(true);
        this.ControlSelected0.SetActive(false);
        this.ControlSelected1.SetActive(false);
        this.ControlSelected2.SetActive(true);
        this.controlsNumber = 2;
        PlayerPrefs.SetInt("CarControlsOption", this.controlsNumber);
    }

    public virtual void Main()
    {
    }
}
