/*
 * Drives the garage car-selection screen: Start loads saved progress from PlayerPrefs, converts
 * the stored distance to kilometres, writes the configured unlock thresholds back to PlayerPrefs,
 * and switches each car's locked or unlocked panel, filling in the distance still needed for
 * locked ones. Browsing works by index: NextCar and PreviousCar only change actualCar, and Update
 * reacts on the next frame by bounding the index to 0..8, toggling the two arrows and calling the
 * matching ShowCarN. The arrow and carNVisible flags record what is already shown, so each
 * SetActive pass runs once per change instead of every frame. SelectedCar stores the chosen index
 * under three keys.
 */
using UnityEngine;
using UnityEngine.UI;

public class GarageCarSelect : MonoBehaviour{
	/// <summary>
	/// Index last chosen through SelectedCar, also restored from PlayerPrefs in Start; nothing in
	/// this class branches on it.
	/// </summary>
	public int selectedPlayerCar;
	/// <summary>
	/// Index of the car on display, expected in 0..8; Update derives the arrows, the shown model
	/// and the shown panel from this one value.
	/// </summary>
	public int actualCar;
	/// <summary>
	/// Arrow objects that Update hides at the ends of the range 0..8 and shows for indices in
	/// between.
	/// </summary>
	public GameObject arrowNextCar;
	public GameObject arrowPreviousCar;
	/// <summary>
	/// Cached active state of the matching arrow; Update compares against it so SetActive runs only
	/// when the arrow has to change. The starting value comes from the Inspector unless Start
	/// overrides it.
	/// </summary>
	public bool arrowNextVisible;
	public bool arrowPreviousVisible;
	/// <summary>
	/// Records which car ShowCarN last displayed; if all nine start false, the first Update calls
	/// the ShowCar method for the restored actualCar. After any ShowCarN call exactly one of these
	/// flags is true.
	/// </summary>
	public bool car0Visible;
	public bool car1Visible;
	public bool car2Visible;
	public bool car3Visible;
	public bool car4Visible;
	public bool car5Visible;
	public bool car6Visible;
	public bool car7Visible;
	public bool car8Visible;
	/// <summary>
	/// 3D car objects; exactly one of them is active after any ShowCarN call.
	/// </summary>
	public GameObject car0;
	public GameObject car1;
	public GameObject car2;
	public GameObject car3;
	public GameObject car4;
	public GameObject car5;
	public GameObject car6;
	public GameObject car7;
	public GameObject car8;
	/// <summary>
	/// Per-car UI panels, switched in step with car0..car8 by the ShowCar methods.
	/// </summary>
	public GameObject uiCar0;
	public GameObject uiCar1;
	public GameObject uiCar2;
	public GameObject uiCar3;
	public GameObject uiCar4;
	public GameObject uiCar5;
	public GameObject uiCar6;
	public GameObject uiCar7;
	public GameObject uiCar8;
    public int car0Unlocked = 1;
	/// <summary>
	/// Loaded from the key carNUnlocked in Start; PlayerPrefs.GetInt returns 0 for a missing key,
	/// so cars 1 to 8 start locked when nothing is stored. Only 0 and 1 are handled, and any other
	/// value leaves both panels as the scene set them.
	/// </summary>
	public int car1Unlocked;
	public int car2Unlocked;
	public int car3Unlocked;
	public int car4Unlocked;
	public int car5Unlocked;
	public int car6Unlocked;
	public int car7Unlocked;
	public int car8Unlocked;
	/// <summary>
	/// Each car from 1 to 8 has a locked and an unlocked panel, and Start activates exactly one of
	/// the pair when the flag is 0 or 1.
	/// </summary>
	public GameObject uiCar1Locked;
	public GameObject uiCar2Locked;
	public GameObject uiCar3Locked;
	public GameObject uiCar4Locked;
	public GameObject uiCar5Locked;
	public GameObject uiCar6Locked;
	public GameObject uiCar7Locked;
	public GameObject uiCar8Locked;
	public GameObject uiCar1Unlocked;
	public GameObject uiCar2Unlocked;
	public GameObject uiCar3Unlocked;
	public GameObject uiCar4Unlocked;
	public GameObject uiCar5Unlocked;
	public GameObject uiCar6Unlocked;
	public GameObject uiCar7Unlocked;
	public GameObject uiCar8Unlocked;
	/// <summary>
	/// Raw value of the distanceTravelled key; Start divides it by 1000 to get kmTravelled.
	/// </summary>
	public float distanceTravelled;
	public float kmTravelled;
	public Text kmTravelledText;
	public Text kmRemainingCar1Text;
	public Text kmRemainingCar2Text;
	public Text kmRemainingCar3Text;
	public Text kmRemainingCar4Text;
	public Text kmRemainingCar5Text;
	public Text kmRemainingCar6Text;
	public Text kmRemainingCar7Text;
	public Text kmRemainingCar8Text;
	/// <summary>
	/// Set in Start only for cars that are still locked, as kmNeededForCarN minus kmTravelled.
	/// </summary>
	public float kmToUnlockCar1;
	public float kmToUnlockCar2;
	public float kmToUnlockCar3;
	public float kmToUnlockCar4;
	public float kmToUnlockCar5;
	public float kmToUnlockCar6;
	public float kmToUnlockCar7;
	public float kmToUnlockCar8;
	/// <summary>
	/// Default thresholds in km, which the Inspector can override; Start writes the current values
	/// to PlayerPrefs under keys of the same names on every run.
	/// </summary>
	public float kmNeededForCar1 = 0.2f;
	public float kmNeededForCar2 = 0.4f;
	public float kmNeededForCar3 = 0.6f;
	public float kmNeededForCar4 = 0.8f;
	public float kmNeededForCar5 = 1f;
	public float kmNeededForCar6 = 1.2f;
	public float kmNeededForCar7 = 1.4f;
	public float kmNeededForCar8 = 1.6f;
	/// <summary>
	/// Pick-up counts per car, all stored in Start; only car 1's count feeds the remaining-pick-ups
	/// text.
	/// </summary>
	public int pickUpsNeededForCar1 = 5;
	public int pickUpsNeededForCar2 = 5;
	public int pickUpsNeededForCar3 = 5;
	public int pickUpsNeededForCar4 = 5;
	public int pickUpsNeededForCar5 = 5;
	public int pickUpsNeededForCar6 = 5;
	public int pickUpsNeededForCar7 = 5;
	public int pickUpsNeededForCar8 = 5;
	/// <summary>
	/// Read from the key totalPickUpsCollectedForCar1, which yields 0 if it was never set.
	/// </summary>
	public int totalPickUpsCollectedCar1;
	public int pickUpsRemainingCar1;
	/// <summary>
	/// Start writes this text unconditionally, so it must be assigned in the Inspector.
	/// </summary>
	public Text pickUpsTextCar1;

    /* ######################## Awake ######################## */
    public void Awake(){
    }

    /* ######################## Start ######################## */
    public void Start () {
		/* ######### Set and get variables for kmNeededForCar1-8 and pickUpsNeededForCar1-8 ######################### */
		totalPickUpsCollectedCar1 = PlayerPrefs.GetInt ("totalPickUpsCollectedForCar1");
		// Example: with 5 needed and 2 collected, remaining is 3 and the label reads "3 PickUps
		// remaining".
		pickUpsRemainingCar1 = pickUpsNeededForCar1 - totalPickUpsCollectedCar1;
		pickUpsTextCar1.text = pickUpsRemainingCar1 + " PickUps remaining";

		/* ############################################# distanceTravelled, kmTravelled, kmRemainingCar1, kmRemainingCar2 #########################################################  */
		distanceTravelled = PlayerPrefs.GetFloat ("distanceTravelled");
		// Has to run before the lock checks below, because they subtract kmTravelled. Example: a
		// stored 1250 gives 1.25 km.
		kmTravelled = distanceTravelled / 1000;
		// "f2" rounds to two decimals, so 1.25 shows as "1.25 km" and 0.3333 as "0.33 km"; the
		// decimal separator follows the current culture.
		kmTravelledText.text = kmTravelled.ToString ("f2") + " km";

		/* ############################################# KM and Pick-Ups needed to unlock next car #########################################################  */
		PlayerPrefs.SetFloat ("kmNeededForCar1", kmNeededForCar1);
		// These writes happen on every Start whatever was stored before, so a threshold changed in
		// the Inspector replaces the saved one the next time the scene opens.
		PlayerPrefs.SetFloat ("kmNeededForCar2", kmNeededForCar2);
		PlayerPrefs.SetFloat ("kmNeededForCar3", kmNeededForCar3);
		PlayerPrefs.SetFloat ("kmNeededForCar4", kmNeededForCar4);
		PlayerPrefs.SetFloat ("kmNeededForCar5", kmNeededForCar5);
		PlayerPrefs.SetFloat ("kmNeededForCar6", kmNeededForCar6);
		PlayerPrefs.SetFloat ("kmNeededForCar7", kmNeededForCar7);
		PlayerPrefs.SetFloat ("kmNeededForCar8", kmNeededForCar8);
		PlayerPrefs.SetInt ("pickUpsNeededForCar1", pickUpsNeededForCar1);
		PlayerPrefs.SetInt ("pickUpsNeededForCar2", pickUpsNeededForCar2);
		PlayerPrefs.SetInt ("pickUpsNeededForCar3", pickUpsNeededForCar3);
		PlayerPrefs.SetInt ("pickUpsNeededForCar4", pickUpsNeededForCar4);
		PlayerPrefs.SetInt ("pickUpsNeededForCar5", pickUpsNeededForCar5);
		PlayerPrefs.SetInt ("pickUpsNeededForCar6", pickUpsNeededForCar6);
		PlayerPrefs.SetInt ("pickUpsNeededForCar7", pickUpsNeededForCar7);
		PlayerPrefs.SetInt ("pickUpsNeededForCar8", pickUpsNeededForCar8);

		// The unlock flags are read once here; if the keys change after this point, this method
		// does not pick that up.
		car1Unlocked = PlayerPrefs.GetInt ("car1Unlocked");
		car2Unlocked = PlayerPrefs.GetInt ("car2Unlocked");
		car3Unlocked = PlayerPrefs.GetInt ("car3Unlocked");
		car4Unlocked = PlayerPrefs.GetInt ("car4Unlocked");
		car5Unlocked = PlayerPrefs.GetInt ("car5Unlocked");
		car6Unlocked = PlayerPrefs.GetInt ("car6Unlocked");
		car7Unlocked = PlayerPrefs.GetInt ("car7Unlocked");
		car8Unlocked = PlayerPrefs.GetInt ("car8Unlocked");

        // CAR1 LOCKED / UNLOCKED
		if (car1Unlocked == 0) {
			// Locked case: show the locked panel, hide the unlocked one and write the remaining
			// distance. Example: a need of 0.2 km and 0.05 km travelled give 0.15 and the text
			// "0.15 km Remaining".
			uiCar1Locked.SetActive (true);
			uiCar1Unlocked.SetActive (false);
			kmToUnlockCar1 = kmNeededForCar1 - kmTravelled;
			kmRemainingCar1Text.text = kmToUnlockCar1.ToString ("f2") + " km Remaining";
		} else if (car1Unlocked == 1) {
			// Unlocked case: only the panel pair is swapped, and the remaining-km text is left as
			// it was.
			uiCar1Locked.SetActive (false);
			uiCar1Unlocked.SetActive (true);
		}

        // CAR2 LOCKED / UNLOCKED
		if (car2Unlocked == 0) {
			// Same pattern for car 2; with the default 0.4 km and 0.05 km travelled the text reads
			// "0.35 km Remaining".
			uiCar2Locked.SetActive (true);
			uiCar2Unlocked.SetActive (false);
			kmToUnlockCar2 = kmNeededForCar2 - kmTravelled;
			kmRemainingCar2Text.text = kmToUnlockCar2.ToString ("f2") + " km Remaining";
		} else if (car2Unlocked == 1) {
			uiCar2Locked.SetActive (false);
			uiCar2Unlocked.SetActive (true);
		}

        // CAR3 LOCKED / UNLOCKED
		if (car3Unlocked == 0) {
			uiCar3Locked.SetActive (true);
			uiCar3Unlocked.SetActive (false);
			kmToUnlockCar3 = kmNeededForCar3 - kmTravelled;
			kmRemainingCar3Text.text = kmToUnlockCar3.ToString ("f2") + " km Remaining";
		} else if (car3Unlocked == 1) {
			uiCar3Locked.SetActive (false);
			uiCar3Unlocked.SetActive (true);
		}

        // CAR4 LOCKED / UNLOCKED
		if (car4Unlocked == 0) {
			uiCar4Locked.SetActive (true);
			uiCar4Unlocked.SetActive (false);
			kmToUnlockCar4 = kmNeededForCar4 - kmTravelled;
			kmRemainingCar4Text.text = kmToUnlockCar4.ToString ("f2") + " km Remaining";
		} else if (car4Unlocked == 1) {
			uiCar4Locked.SetActive (false);
			uiCar4Unlocked.SetActive (true);
		}

        // CAR5 LOCKED / UNLOCKED
		if (car5Unlocked == 0) {
			uiCar5Locked.SetActive (true);
			uiCar5Unlocked.SetActive (false);
			kmToUnlockCar5 = kmNeededForCar5 - kmTravelled;
			kmRemainingCar5Text.text = kmToUnlockCar5.ToString ("f2") + " km Remaining";
		} else if (car5Unlocked == 1) {
			uiCar5Locked.SetActive (false);
			uiCar5Unlocked.SetActive (true);
		}

        // CAR6 LOCKED / UNLOCKED
		if (car6Unlocked == 0) {
			uiCar6Locked.SetActive (true);
			uiCar6Unlocked.SetActive (false);
			kmToUnlockCar6 = kmNeededForCar6 - kmTravelled;
			kmRemainingCar6Text.text = kmToUnlockCar6.ToString ("f2") + " km Remaining";
		} else if (car6Unlocked == 1) {
			uiCar6Locked.SetActive (false);
			uiCar6Unlocked.SetActive (true);
		}

        // CAR7 LOCKED / UNLOCKED
		if (car7Unlocked == 0) {
			uiCar7Locked.SetActive (true);
			uiCar7Unlocked.SetActive (false);
			kmToUnlockCar7 = kmNeededForCar7 - kmTravelled;
			kmRemainingCar7Text.text = kmToUnlockCar7.ToString ("f2") + " km Remaining";
		} else if (car7Unlocked == 1) {
			uiCar7Locked.SetActive (false);
			uiCar7Unlocked.SetActive (true);
		}

        // CAR8 LOCKED / UNLOCKED
		if (car8Unlocked == 0) {
			uiCar8Locked.SetActive (true);
			uiCar8Unlocked.SetActive (false);
			// With the default 1.6 km and 1.25 km travelled, this shows "0.35 km Remaining".
			kmToUnlockCar8 = kmNeededForCar8 - kmTravelled;
			kmRemainingCar8Text.text = kmToUnlockCar8.ToString ("f2") + " km Remaining";
		} else if (car8Unlocked == 1) {
			uiCar8Locked.SetActive (false);
			uiCar8Unlocked.SetActive (true);
		}

		/* ############################################# Kartenauswahl #########################################################  */
		selectedPlayerCar = PlayerPrefs.GetInt ("selectedPlayerCar");
		// Restores the index last passed to SelectedCar, so the garage reopens on that car.
		actualCar = PlayerPrefs.GetInt ("actualCar");
		// At either end the arrow is hidden at once and its flag cleared, so Update treats it as
		// already hidden; for indices in between, the first Update shows both arrows if their
		// flags start false.
		if (actualCar == 0) {
			arrowPreviousCar.SetActive (false);
			arrowPreviousVisible = false;
		}
		if (actualCar == 8) {
			arrowNextCar.SetActive (false);
			arrowNextVisible = false;
		}
	}

    /* ############################################################################## Carselection Functions ############################################################################## */
    /* ######################## Update ######################## */
    public void Update (){
		// Lower bound: when the index reaches 0 or less while the previous arrow is shown, the
		// index is pinned to 0 and the arrow hidden. Example: two PreviousCar calls in one frame
		// starting from 1 give -1, which is reset here to 0.
		if (actualCar <= 0 && arrowPreviousVisible == true) {
			actualCar = 0;
			arrowPreviousCar.SetActive (false);
			arrowPreviousVisible = false;
		}
		// Shows the previous arrow again once the index is 1 or more; the flag check limits this
		// to one SetActive per transition.
		if (actualCar >= 1 && arrowPreviousVisible == false) {
			arrowPreviousCar.SetActive (true);
			arrowPreviousVisible = true;
		}
		// Upper bound, mirroring the lower one: at 8 or more with the next arrow shown, the index
		// is pinned to 8 and the arrow hidden.
		if (actualCar >= 8 && arrowNextVisible == true) {
			actualCar = 8;
			arrowNextCar.SetActive (false);
			arrowNextVisible = false;
		}
		// Brings the next arrow back once the index drops to 7 or less.
		if (actualCar <= 7 && arrowNextVisible == false) {
			arrowNextCar.SetActive (true);
			arrowNextVisible = true;
		}
		// One ShowCarN call per change of actualCar: the target's flag stays false until that
		// method sets it, and once set it stops the call repeating on later frames. An index
		// outside 0..8 matches none of these checks.
		if (actualCar == 0 && car0Visible == false) {
			ShowCar0 ();   
		}
		if (actualCar == 1 && car1Visible == false) {
			ShowCar1 ();   
		}
		if (actualCar == 2 && car2Visible == false) {
			ShowCar2 ();   
		}
		if (actualCar == 3 && car3Visible == false) {
			ShowCar3 ();   
		}
		if (actualCar == 4 && car4Visible == false) {
			ShowCar4 ();   
		}
		if (actualCar == 5 && car5Visible == false) {
			ShowCar5 ();   
		}
		if (actualCar == 6 && car6Visible == false) {
			ShowCar6 ();   
		}
		if (actualCar == 7 && car7Visible == false) {
			ShowCar7 ();   
		}
		if (actualCar == 8 && car8Visible == false) {
			ShowCar8 ();   
		}
	}

    /* ######################## Got to next car ######################## */
    public void NextCar(){
		// Changes only the index; bounds, arrows and the displayed car are all handled by Update
		// on the next frame.
		actualCar = actualCar + 1;
	}

    /* ######################## Go to previous car ######################## */
    public void PreviousCar(){
		// Counterpart of NextCar; the lower bound is applied afterwards by Update.
		actualCar = actualCar - 1;
	}

    /* ######################## Show car0 ######################## */
    public void ShowCar0(){
		// Each ShowCarN sets the whole state of nine models, nine flags and nine panels, so the
		// result does not depend on which car was shown before.
		car0.SetActive (true);
		car1.SetActive (false);
		car2.SetActive (false);
		car3.SetActive (false);
		car4.SetActive (false);
		car5.SetActive (false);
		car6.SetActive (false);
		car7.SetActive (false);
		car8.SetActive (false);
		Debug.Log ("ShowCar0 function");
		// The flags change together with the objects, so Update stops calling this method from the
		// next frame on.
		car0Visible = true;
		car1Visible = false;
		car2Visible = false;
		car3Visible = false;
		car4Visible = false;
		car5Visible = false;
		car6Visible = false;
		car7Visible = false;
		car8Visible = false;
		uiCar0.SetActive (true);
		uiCar1.SetActive (false);
		uiCar2.SetActive (false);
		uiCar3.SetActive (false);
		uiCar4.SetActive (false);
		uiCar5.SetActive (false);
		uiCar6.SetActive (false);
		uiCar7.SetActive (false);
		uiCar8.SetActive (false);
	}

    /* ######################## Show car1 ######################## */
    public void ShowCar1(){
		// Same layout as ShowCar0, with car 1 as the only active entry; adding a car means adding
		// a line to every ShowCar method, plus a new flag and a new Update check.
		car0.SetActive (false);
		car1.SetActive (true);
		car2.SetActive (false);
		car3.SetActive (false);
		car4.SetActive (false);
		car5.SetActive (false);
		car6.SetActive (false);
		car7.SetActive (false);
		car8.SetActive (false);
		Debug.Log ("ShowCar1 function");
		car0Visible = false;
		car1Visible = true;
		car2Visible = false;
		car3Visible = false;
		car4Visible = false;
		car5Visible = false;
		car6Visible = false;
		car7Visible = false;
		car8Visible = false; 
		uiCar0.SetActive (false);
		uiCar1.SetActive (true);
		uiCar2.SetActive (false);
		uiCar3.SetActive (false);
		uiCar4.SetActive (false);
		uiCar5.SetActive (false);
		uiCar6.SetActive (false);
		uiCar7.SetActive (false);
		uiCar8.SetActive (false);
	}

    /* ######################## Show car2 ######################## */
    public void ShowCar2(){
		car0.SetActive (false);
		car1.SetActive (false);
		car2.SetActive (true);
		car3.SetActive (false);
		car4.SetActive (false);
		car5.SetActive (false);
		car6.SetActive (false);
		car7.SetActive (false);
		car8.SetActive (false);
		Debug.Log ("ShowCar2 function");
		car0Visible = false;
		car1Visible = false;
		car2Visible = true;
		car3Visible = false;
		car4Visible = false;
		car5Visible = false;
		car6Visible = false;
		car7Visible = false;
		car8Visible = false;
		uiCar0.SetActive (false);
		uiCar1.SetActive (false);
		uiCar2.SetActive (true);
		uiCar3.SetActive (false);
		uiCar4.SetActive (false);
		uiCar5.SetActive (false);
		uiCar6.SetActive (false);
		uiCar7.SetActive (false);
		uiCar8.SetActive (false);
	}

    /* ######################## Show car3 ######################## */
    public void ShowCar3(){
		car0.SetActive (false);
		car1.SetActive (false);
		car2.SetActive (false);
		car3.SetActive (true);
		car4.SetActive (false);
		car5.SetActive (false);
		car6.SetActive (false);
		car7.SetActive (false);
		car8.SetActive (false);
		Debug.Log ("ShowCar3 function");
		car0Visible = false;
		car1Visible = false;
		car2Visible = false;
		car3Visible = true;
		car4Visible = false;
		car5Visible = false;
		car6Visible = false;
		car7Visible = false;
		car8Visible = false;
		uiCar0.SetActive (false);
		uiCar1.SetActive (false);
		uiCar2.SetActive (false);
		uiCar3.SetActive (true);
		uiCar4.SetActive (false);
		uiCar5.SetActive (false);
		uiCar6.SetActive (false);
		uiCar7.SetActive (false);
		uiCar8.SetActive (false);
	}

    /* ######################## Show car4 ######################## */
    public void ShowCar4(){
		car0.SetActive (false);
		car1.SetActive (false);
		car2.SetActive (false);
		car3.SetActive (false);
		car4.SetActive (true);
		car5.SetActive (false);
		car6.SetActive (false);
		car7.SetActive (false);
		car8.SetActive (false);
		Debug.Log ("ShowCar4 function");
		car0Visible = false;
		car1Visible = false;
		car2Visible = false;
		car3Visible = false;
		car4Visible = true;
		car5Visible = false;
		car6Visible = false;
		car7Visible = false;
		car8Visible = false;
		uiCar0.SetActive (false);
		uiCar1.SetActive (false);
		uiCar2.SetActive (false);
		uiCar3.SetActive (false);
		uiCar4.SetActive (true);
		uiCar5.SetActive (false);
		uiCar6.SetActive (false);
		uiCar7.SetActive (false);
		uiCar8.SetActive (false);
	}

    /* ######################## Show car5 ######################## */
    public void ShowCar5(){
		car0.SetActive (false);
		car1.SetActive (false);
		car2.SetActive (false);
		car3.SetActive (false);
		car4.SetActive (false);
		car5.SetActive (true);
		car6.SetActive (false);
		car7.SetActive (false);
		car8.SetActive (false);
		Debug.Log ("ShowCar5 function");
		car0Visible = false;
		car1Visible = false;
		car2Visible = false;
		car3Visible = false;
		car4Visible = false;
		car5Visible = true;
		car6Visible = false;
		car7Visible = false;
		car8Visible = false;
		uiCar0.SetActive (false);
		uiCar1.SetActive (false);
		uiCar2.SetActive (false);
		uiCar3.SetActive (false);
		uiCar4.SetActive (false);
		uiCar5.SetActive (true);
		uiCar6.SetActive (false);
		uiCar7.SetActive (false);
		uiCar8.SetActive (false);
	}

    /* ######################## Show car6 ######################## */
    public void ShowCar6(){
		car0.SetActive (false);
		car1.SetActive (false);
		car2.SetActive (false);
		car3.SetActive (false);
		car4.SetActive (false);
		car5.SetActive (false);
		car6.SetActive (true);
		car7.SetActive (false);
		car8.SetActive (false);
		Debug.Log ("ShowCar6 function");
		car0Visible = false;
		car1Visible = false;
		car2Visible = false;
		car3Visible = false;
		car4Visible = false;
		car5Visible = false;
		car6Visible = true;
		car7Visible = false;
		car8Visible = false;
		uiCar0.SetActive (false);
		uiCar1.SetActive (false);
		uiCar2.SetActive (false);
		uiCar3.SetActive (false);
		uiCar4.SetActive (false);
		uiCar5.SetActive (false);
		uiCar6.SetActive (true);
		uiCar7.SetActive (false);
		uiCar8.SetActive (false);
	}

    /* ######################## Show car7 ######################## */
    public void ShowCar7(){
		car0.SetActive (false);
		car1.SetActive (false);
		car2.SetActive (false);
		car3.SetActive (false);
		car4.SetActive (false);
		car5.SetActive (false);
		car6.SetActive (false);
		car7.SetActive (true);
		car8.SetActive (false);
		Debug.Log ("ShowCar7 function");
		car0Visible = false;
		car1Visible = false;
		car2Visible = false;
		car3Visible = false;
		car4Visible = false;
		car5Visible = false;
		car6Visible = false;
		car7Visible = true;
		car8Visible = false;
		uiCar0.SetActive (false);
		uiCar1.SetActive (false);
		uiCar2.SetActive (false);
		uiCar3.SetActive (false);
		uiCar4.SetActive (false);
		uiCar5.SetActive (false);
		uiCar6.SetActive (false);
		uiCar7.SetActive (true);
		uiCar8.SetActive (false);
	}

    /* ######################## Show car8 ######################## */
    public void ShowCar8(){
		car0.SetActive (false);
		car1.SetActive (false);
		car2.SetActive (false);
		car3.SetActive (false);
		car4.SetActive (false);
		car5.SetActive (false);
		car6.SetActive (false);
		car7.SetActive (false);
		car8.SetActive (true);
		Debug.Log ("ShowCar8 function");
		car0Visible = false;
		car1Visible = false;
		car2Visible = false;
		car3Visible = false;
		car4Visible = false;
		car5Visible = false;
		car6Visible = false;
		car7Visible = false;
		car8Visible = true;
		uiCar0.SetActive (false);
		uiCar1.SetActive (false);
		uiCar2.SetActive (false);
		uiCar3.SetActive (false);
		uiCar4.SetActive (false);
		uiCar5.SetActive (false);
		uiCar6.SetActive (false);
		uiCar7.SetActive (false);
		uiCar8.SetActive (true);
	}

    /* ######################## SelectedCar ######################## */
    // actualCar is the currently shown car (in carselect)
    // selectedPlayerCar is the selectedPlayerCar
    public void SelectedCar(int number){
		// Leaves the actualCar field alone, so the displayed car and the arrows stay as they are
		// until Start reads the stored key again.
		selectedPlayerCar = number; // card aus carselect wird ausgewählt
		// All three keys receive the same index; this class reads back only actualCar, in Start.
		PlayerPrefs.SetInt("selectedPlayerCar", selectedPlayerCar); // speichert wohin er danach will
		PlayerPrefs.SetInt("actualCar", selectedPlayerCar); // speichert, welches Auto er fahren will (ist für die Zuordnung derview wichtig)
		PlayerPrefs.SetInt("CarID", selectedPlayerCar); // speichert, welches Auto er fahren will (ist für es wichtig)
	}
}
