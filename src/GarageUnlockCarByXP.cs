using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Unlocks cars 3 to 8 once the saved XP total reaches each inspector threshold, then keeps the
/// garage's lock panels in step. Cars 1 and 2 are only read here, never unlocked.
/// </summary>
public class GarageUnlockCarByXP : MonoBehaviour {
	public int xpTotal;
	public int xpNeededForCar1;
	public int xpNeededForCar2;
	public int xpNeededForCar3;
	public int xpNeededForCar4;
	public int xpNeededForCar5;
	public int xpNeededForCar6;
	public int xpNeededForCar7;
	public int xpNeededForCar8;
	public int car1Unlocked;
	public int car2Unlocked;
	public int car3Unlocked;
	public int car4Unlocked;
	public int car5Unlocked;
	public int car6Unlocked;
	public int car7Unlocked;
	public int car8Unlocked;
	public GarageCarSelect garageCarSelectScript;

    /* ######################## Awake ######################## */
    public void Awake(){
       
        // pull xpTotal when scene is loading; so that when player already has that much xp he will unlock that car in the moment he enters game     
        xpTotal = PlayerPrefs.GetInt("xpTotal"); 
        // This needs an active object named exactly "GameManager" carrying GarageCarSelect.
        // Otherwise the reference is null and Update throws as soon as any car is unlocked.
        garageCarSelectScript = GameObject.Find("GameManager").GetComponent<GarageCarSelect>();  
    }

    /* ######################## Start ######################## */
    public void Start (){
        car1Unlocked = PlayerPrefs.GetInt("car1Unlocked");
        car2Unlocked = PlayerPrefs.GetInt("car2Unlocked");
        car3Unlocked = PlayerPrefs.GetInt("car3Unlocked");
        car4Unlocked = PlayerPrefs.GetInt("car4Unlocked");
        car5Unlocked = PlayerPrefs.GetInt("car5Unlocked");
        car6Unlocked = PlayerPrefs.GetInt("car6Unlocked");
        car7Unlocked = PlayerPrefs.GetInt("car7Unlocked");
        car8Unlocked = PlayerPrefs.GetInt("car8Unlocked");
        // These keys publish the XP thresholds for cars 3 to 8 on each Start. Any threshold left
        // at 0 is met by a missing xpTotal, which reads as 0, so that car unlocks on the first
        // frame.
        PlayerPrefs.SetInt("Car3Value", xpNeededForCar3);
        PlayerPrefs.SetInt("Car4Value", xpNeededForCar4);
        PlayerPrefs.SetInt("Car5Value", xpNeededForCar5);
        PlayerPrefs.SetInt("Car6Value", xpNeededForCar6);
        PlayerPrefs.SetInt("Car7Value", xpNeededForCar7);
        PlayerPrefs.SetInt("Car8Value", xpNeededForCar8);



    }

    /* ######################## Update ######################## */
    // this script is only obligated to monitor XP and to unlock respective car so long as the player does not have it yet
    public void Update (){
        /* ######################## unlock car 3 by collecting xp */
        if (car3Unlocked == 0 && xpTotal >= xpNeededForCar3) {
            // Setting the flag to 1 makes this check fire once, and saving it right away keeps the
            // unlock across restarts. xpTotal is read only in Awake, so XP earned while the scene
            // is open is not seen here.
            car3Unlocked = 1;
            Debug.Log("################################### car3Unlocked: " +  car3Unlocked);
            PlayerPrefs.SetInt ("car3Unlocked", car3Unlocked);
            Debug.Log ("PlayerPrefs SetInt car3Unlocked: " + car3Unlocked);
		}

        /* ######################## unlock car 4 by collecting xp */
        if (car4Unlocked == 0 && xpTotal >= xpNeededForCar4) {
			car4Unlocked = 1;
			PlayerPrefs.SetInt ("car4Unlocked", car4Unlocked);
			Debug.Log ("PlayerPrefs SetInt car4Unlocked: " + car4Unlocked);
		}

        /* ######################## unlock car 5 by collecting xp */
        if (car5Unlocked == 0 && xpTotal >= xpNeededForCar5) {
			car5Unlocked = 1;
			PlayerPrefs.SetInt ("car5Unlocked", car5Unlocked);
			Debug.Log ("PlayerPrefs SetInt car5Unlocked: " + car5Unlocked);
		}

        /* ######################## unlock car 6 by collecting xp */
        if (car6Unlocked == 0 && xpTotal >= xpNeededForCar6) {
			car6Unlocked = 1;
			PlayerPrefs.SetInt ("car6Unlocked", car6Unlocked);
			Debug.Log ("PlayerPrefs SetInt car6Unlocked: " + car6Unlocked);
		}

        /* ######################## unlock car 7 by collecting xp */
        if (car7Unlocked == 0 && xpTotal >= xpNeededForCar7) {
			car7Unlocked = 1;
			PlayerPrefs.SetInt ("car7Unlocked", car7Unlocked);
			Debug.Log ("PlayerPrefs SetInt car7Unlocked: " + car7Unlocked);
		}

        /* ######################## unlock car 8 by collecting xp */
        if (car8Unlocked == 0 && xpTotal >= xpNeededForCar8) {
			car8Unlocked = 1;
			PlayerPrefs.SetInt ("car8Unlocked", car8Unlocked);
			Debug.Log ("PlayerPrefs SetInt car8Unlocked: " + car8Unlocked);
		}
        
        /* ############################################################################## U P D A T E  U I  N O W ! ############################################################################## */
        /* ############################## G A R A G E   C A R S L E C T ############################## */

        /* ######################## CAR1 LOCKED / UNLOCKED */
        if (car1Unlocked == 1) {
            // This runs after all Start calls, so it overrides the locked panels GarageCarSelect
            // set in Start. The unlock checks come first, so a car unlocked this frame shows as
            // unlocked in the same frame. Panels are only switched to unlocked, never back, and
            // SetActive is called every frame for each unlocked car.
            garageCarSelectScript.uiCar1Locked.SetActive(false);
            garageCarSelectScript.uiCar1Unlocked.SetActive(true);
        }



        /* ######################## CAR2 LOCKED / UNLOCKED */
        if (car2Unlocked == 1) {
            // car1Unlocked and car2Unlocked are only read in Start, so these two panels reflect
            // what was saved at scene load.
            garageCarSelectScript.uiCar2Locked.SetActive(false);
            garageCarSelectScript.uiCar2Unlocked.SetActive(true);
        }

        /* ######################## CAR3 LOCKED /UNLOCKED */
        if (car3Unlocked == 1) {
            garageCarSelectScript.uiCar3Locked.SetActive(false);
            garageCarSelectScript.uiCar3Unlocked.SetActive(true);
        }

        /* ######################## CAR4 LOCKED / UNLOCKED */
        if (car4Unlocked == 1) {
            garageCarSelectScript.uiCar4Locked.SetActive(false);
            garageCarSelectScript.uiCar4Unlocked.SetActive(true);
        }

        /* ######################## CAR5 LOCKED / UNLOCKED */
        if (car5Unlocked == 1) {
            garageCarSelectScript.uiCar5Locked.SetActive(false);
            garageCarSelectScript.uiCar5Unlocked.SetActive(true);
        }

        /* ######################## CAR6 LOCKED / UNLOCKED */
        if (car6Unlocked == 1) {
            garageCarSelectScript.uiCar6Locked.SetActive(false);
            garageCarSelectScript.uiCar6Unlocked.SetActive(true);
        }

        /* ######################## CAR7 LOCKED / UNLOCKED */
        if (car7Unlocked == 1) {
            garageCarSelectScript.uiCar7Locked.SetActive(false);
            garageCarSelectScript.uiCar7Unlocked.SetActive(true);
        }

        /* ######################## CAR8 LOCKED / UNLOCKED */
        if (car8Unlocked == 1) {
            garageCarSelectScript.uiCar8Locked.SetActive(false);
            garageCarSelectScript.uiCar8Unlocked.SetActive(true);
        }
        /* ############################################################################## G A R A G E   C A R S L E C T   F I N I S H E D ############################################################################## */
    }
}
