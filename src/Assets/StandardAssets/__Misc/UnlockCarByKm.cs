/*
 * Unlocks cars as driven distance grows. Start loads eight saved unlock flags and eight kilometre
 * thresholds. Update then compares the car's kmTravelled with every threshold each frame. The
 * first time a locked car's threshold is reached, its flag becomes 1, the flag is saved, and its
 * unlock message coroutine starts. Because the flag is saved, each car unlocks at most once across
 * sessions.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class UnlockCarByKm : MonoBehaviour
{
    /// <summary>
    /// These are Inspector defaults. Start replaces each one with a saved value when that key
    /// exists.
    /// </summary>
    public float kmNeededForCar1;
    public float kmNeededForCar2;
    public float kmNeededForCar3;
    public float kmNeededForCar4;
    public float kmNeededForCar5;
    public float kmNeededForCar6;
    public float kmNeededForCar7;
    public float kmNeededForCar8;

    /// <summary>
    /// 0 means locked. Update acts only on exactly 0, so any other saved value counts as unlocked.
    /// </summary>
    public int car1Unlocked;
    public int car2Unlocked;
    public int car3Unlocked;
    public int car4Unlocked;
    public int car5Unlocked;
    public int car6Unlocked;
    public int car7Unlocked;
    public int car8Unlocked;

    public DistanceTravelled distanceTravelledScript;
    public UnlockCarMessages unlockCarMessagesScript;

    void Awake()
    {
        
    }

	void Start ()
    {
        // A car-tagged object with DistanceTravelled and an object named GameManager with
        // UnlockCarMessages must both exist when Start runs.
        distanceTravelledScript = GameObject.FindGameObjectWithTag("car").GetComponent<DistanceTravelled>();
        unlockCarMessagesScript = GameObject.Find("GameManager").GetComponent<UnlockCarMessages>();

        // A missing key reads as 0, so on a first run every car starts locked unless other code
        // already saved it as unlocked.
        car1Unlocked = PlayerPrefs.GetInt("car1Unlocked");
        car2Unlocked = PlayerPrefs.GetInt("car2Unlocked");
        car3Unlocked = PlayerPrefs.GetInt("car3Unlocked");
        car4Unlocked = PlayerPrefs.GetInt("car4Unlocked");
        car5Unlocked = PlayerPrefs.GetInt("car5Unlocked");
        car6Unlocked = PlayerPrefs.GetInt("car6Unlocked");
        car7Unlocked = PlayerPrefs.GetInt("car7Unlocked");
        car8Unlocked = PlayerPrefs.GetInt("car8Unlocked");

        // The current field is the fallback. For example, with no saved key and 5 set in the
        // Inspector, kmNeededForCar1 stays 5.
        kmNeededForCar1 = PlayerPrefs.GetFloat("kmNeededForCar1", kmNeededForCar1);
        kmNeededForCar2 = PlayerPrefs.GetFloat("kmNeededForCar2", kmNeededForCar2);
        kmNeededForCar3 = PlayerPrefs.GetFloat("kmNeededForCar3", kmNeededForCar3);
        kmNeededForCar4 = PlayerPrefs.GetFloat("kmNeededForCar4", kmNeededForCar4);
        kmNeededForCar5 = PlayerPrefs.GetFloat("kmNeededForCar5", kmNeededForCar5);
        kmNeededForCar6 = PlayerPrefs.GetFloat("kmNeededForCar6", kmNeededForCar6);
        kmNeededForCar7 = PlayerPrefs.GetFloat("kmNeededForCar7", kmNeededForCar7);
        kmNeededForCar8 = PlayerPrefs.GetFloat("kmNeededForCar8", kmNeededForCar8);
	}
	
	void Update ()
    {
        // For example, with kmNeededForCar1 at 5, a kmTravelled of 4.9 does nothing and 5.0
        // unlocks the car on that frame. The eight checks are independent, so several cars can
        // unlock in the same frame.
        if (car1Unlocked == 0 && distanceTravelledScript.kmTravelled >= kmNeededForCar1)
        {
            // Setting the field stops this block from running again next frame and restarting the
            // message coroutine.
            car1Unlocked = 1;
            PlayerPrefs.SetInt("car1Unlocked", car1Unlocked);
            Debug.Log("PlayerPrefs SetInt car1Unlocked: " + car1Unlocked);
            // The coroutine belongs to this component, so disabling or destroying this object
            // stops the message partway.
            StartCoroutine(unlockCarMessagesScript.showNewCarUnlocked1());
        }

        // Cars 2 to 8 repeat these steps, each with its own key, threshold and message coroutine.
        // Each key must match the one read in Start.
        if (car2Unlocked == 0 && distanceTravelledScript.kmTravelled >= kmNeededForCar2)
        {
            car2Unlocked = 1;
            PlayerPrefs.SetInt("car2Unlocked", car2Unlocked);
            Debug.Log("PlayerPrefs SetInt car2Unlocked: " + car2Unlocked);
            StartCoroutine(unlockCarMessagesScript.showNewCarUnlocked2());
        }

        if (car3Unlocked == 0 && distanceTravelledScript.kmTravelled >= kmNeededForCar3)
        {
            car3Unlocked = 1;
            PlayerPrefs.SetInt("car3Unlocked", car3Unlocked);
            Debug.Log("PlayerPrefs SetInt car3Unlocked: " + car3Unlocked);
            StartCoroutine(unlockCarMessagesScript.showNewCarUnlocked3());
        }

        if (car4Unlocked == 0 && distanceTravelledScript.kmTravelled >= kmNeededForCar4)
        {
            car4Unlocked = 1;
            PlayerPrefs.SetInt("car4Unlocked", car4Unlocked);
            Debug.Log("PlayerPrefs SetInt car4Unlocked: " + car4Unlocked);
            StartCoroutine(unlockCarMessagesScript.showNewCarUnlocked4());
        }

        if (car5Unlocked == 0 && distanceTravelledScript.kmTravelled >= kmNeededForCar5)
        {
            car5Unlocked = 1;
            PlayerPrefs.SetInt("car5Unlocked", car5Unlocked);
            Debug.Log("PlayerPrefs SetInt car5Unlocked: " + car5Unlocked);
            StartCoroutine(unlockCarMessagesScript.showNewCarUnlocked5());
        }

        if (car6Unlocked == 0 && distanceTravelledScript.kmTravelled >= kmNeededForCar6)
        {
            car6Unlocked = 1;
            PlayerPrefs.SetInt("car6Unlocked", car6Unlocked);
            Debug.Log("PlayerPrefs SetInt car6Unlocked: " + car6Unlocked);
            StartCoroutine(unlockCarMessagesScript.showNewCarUnlocked6());
        }

        if (car7Unlocked == 0 && distanceTravelledScript.kmTravelled >= kmNeededForCar7)
        {
            car7Unlocked = 1;
            PlayerPrefs.SetInt("car7Unlocked", car7Unlocked);
            Debug.Log("PlayerPrefs SetInt car7Unlocked: " + car7Unlocked);
            StartCoroutine(unlockCarMessagesScript.showNewCarUnlocked7());
        }

        if (car8Unlocked == 0 && distanceTravelledScript.kmTravelled >= kmNeededForCar8)
        {
            car8Unlocked = 1;
            PlayerPrefs.SetInt("car8Unlocked", car8Unlocked);
            Debug.Log("PlayerPrefs SetInt car8Unlocked: " + car8Unlocked);
            StartCoroutine(unlockCarMessagesScript.showNewCarUnlocked8());
        }
    }
}
