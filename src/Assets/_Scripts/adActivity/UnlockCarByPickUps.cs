/*
 * Tracks pickups collected toward unlocking cars and shows progress and unlock popups. Awake looks
 * up the scene UI by name and finds the UnlockCarMessages component on GameManager. Start reloads
 * unlock flags, required counts and collected totals from PlayerPrefs and hides the UI.
 * OnTriggerEnter counts each named pickup touched and starts a timed progress popup. Update polls
 * every frame for car 1 reaching its target; once it does, it saves the unlock flag and starts the
 * unlock message coroutine from UnlockCarMessages. Counts live both in these fields and in
 * PlayerPrefs under keys equal to the field names, and each change is written back at once.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System.Collections.Generic;

[System.Serializable]
public class UnlockCarByPickUps : MonoBehaviour {

	/// <summary>
	/// Target pickup count per car. Start overwrites each one with the saved PlayerPrefs value when
	/// that key exists, so the inspector value only applies while no key of that name has been
	/// saved.
	/// </summary>
	public int pickUpsNeededForCar1;
	public int pickUpsNeededForCar2;
	public int pickUpsNeededForCar3;
	public int pickUpsNeededForCar4;
	public int pickUpsNeededForCar5;
	public int pickUpsNeededForCar6;
	public int pickUpsNeededForCar7;
	public int pickUpsNeededForCar8;

	/// <summary>
	/// Unlock flags per car: 0 while locked and 1 once unlocked. Start loads them with a default of
	/// 0.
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
	/// Running pickup totals per car, mirrored to PlayerPrefs under the same names. Only car 1's
	/// total is increased in this class.
	/// </summary>
	public int totalPickUpsCollectedForCar1;
	public int totalPickUpsCollectedForCar2;
	public int totalPickUpsCollectedForCar3;
	public int totalPickUpsCollectedForCar4;
	public int totalPickUpsCollectedForCar5;
	public int totalPickUpsCollectedForCar6;
	public int totalPickUpsCollectedForCar7;
	public int totalPickUpsCollectedForCar8;


	/// <summary>
	/// Popup panel plus one small icon per car, all found by name in Awake. The show coroutines
	/// turn on exactly one icon at a time.
	/// </summary>
	public GameObject uiNewPickUpCollected;
	public GameObject iconSmallCar1;
	public GameObject iconSmallCar2;
	public GameObject iconSmallCar3;
	public GameObject iconSmallCar4;
	public GameObject iconSmallCar5;
	public GameObject iconSmallCar6;
	public GameObject iconSmallCar7;
	public GameObject iconSmallCar8;

	/// <summary>
	/// Counter label, written as collected over needed, e.g. 3 / 5.
	/// </summary>
	public Text pickUpCounterText;



	/// <summary>
	/// Supplies the unlock-message coroutines that Update starts on this component.
	/// </summary>
	public UnlockCarMessages unlockCarMessagesScript;


	/// <summary>
	/// GameObject.Find only returns active objects, so these UI objects must be active when the
	/// scene loads. They are hidden later in Start, after the Awake calls have found them. A name
	/// that isn't found leaves its field null, and for the two GetComponent lookups it throws at
	/// once.
	/// </summary>
	public void Awake () 
	{

		uiNewPickUpCollected = GameObject.Find("uiNewPickUpCollected");
		iconSmallCar1 = GameObject.Find("iconSmallCar1");
		iconSmallCar2 = GameObject.Find("iconSmallCar2");
		iconSmallCar3 = GameObject.Find("iconSmallCar3");
		iconSmallCar4 = GameObject.Find("iconSmallCar4");
		iconSmallCar5 = GameObject.Find("iconSmallCar5");
		iconSmallCar6 = GameObject.Find("iconSmallCar6");
		iconSmallCar7 = GameObject.Find("iconSmallCar7");
		iconSmallCar8 = GameObject.Find("iconSmallCar8");

		pickUpCounterText = GameObject.Find("pickUpCounterText").GetComponent<Text>();

		unlockCarMessagesScript = GameObject.Find("GameManager").GetComponent<UnlockCarMessages>();

	}



	/// <summary>
	/// Runs before the first Update, so the unlock check never sees the inspector defaults for the
	/// flags and totals.
	/// </summary>
	public void Start () 
	{
		car1Unlocked = PlayerPrefs.GetInt("car1Unlocked");
		car2Unlocked = PlayerPrefs.GetInt("car2Unlocked");
		car3Unlocked = PlayerPrefs.GetInt("car3Unlocked");
		car4Unlocked = PlayerPrefs.GetInt("car4Unlocked");
		car5Unlocked = PlayerPrefs.GetInt("car5Unlocked");
		car6Unlocked = PlayerPrefs.GetInt("car6Unlocked");
		car7Unlocked = PlayerPrefs.GetInt("car7Unlocked");
		car8Unlocked = PlayerPrefs.GetInt("car8Unlocked");

		// The second argument keeps the current inspector value as the fallback when the key was
		// never saved. These counts are read here but never written back by this class.
		pickUpsNeededForCar1 = PlayerPrefs.GetInt("pickUpsNeededForCar1", pickUpsNeededForCar1);
		pickUpsNeededForCar2 = PlayerPrefs.GetInt("pickUpsNeededForCar2", pickUpsNeededForCar2);
		pickUpsNeededForCar3 = PlayerPrefs.GetInt("pickUpsNeededForCar3", pickUpsNeededForCar3);
		pickUpsNeededForCar4 = PlayerPrefs.GetInt("pickUpsNeededForCar4", pickUpsNeededForCar4);
		pickUpsNeededForCar5 = PlayerPrefs.GetInt("pickUpsNeededForCar5", pickUpsNeededForCar5);
		pickUpsNeededForCar6 = PlayerPrefs.GetInt("pickUpsNeededForCar6", pickUpsNeededForCar6);
		pickUpsNeededForCar7 = PlayerPrefs.GetInt("pickUpsNeededForCar7", pickUpsNeededForCar7);
		pickUpsNeededForCar8 = PlayerPrefs.GetInt("pickUpsNeededForCar8", pickUpsNeededForCar8);

		totalPickUpsCollectedForCar1 = PlayerPrefs.GetInt("totalPickUpsCollectedForCar1");
		totalPickUpsCollectedForCar2 = PlayerPrefs.GetInt("totalPickUpsCollectedForCar2");
		totalPickUpsCollectedForCar3 = PlayerPrefs.GetInt("totalPickUpsCollectedForCar3");
		totalPickUpsCollectedForCar4 = PlayerPrefs.GetInt("totalPickUpsCollectedForCar4");
		totalPickUpsCollectedForCar5 = PlayerPrefs.GetInt("totalPickUpsCollectedForCar5");
		totalPickUpsCollectedForCar6 = PlayerPrefs.GetInt("totalPickUpsCollectedForCar6");
		totalPickUpsCollectedForCar7 = PlayerPrefs.GetInt("totalPickUpsCollectedForCar7");
		totalPickUpsCollectedForCar8 = PlayerPrefs.GetInt("totalPickUpsCollectedForCar8");


		// Hides the popup and icons that Awake had to find while they were active.
		uiNewPickUpCollected.SetActive(false);
		iconSmallCar1.SetActive(false);
		iconSmallCar2.SetActive(false);
		iconSmallCar3.SetActive(false);
		iconSmallCar4.SetActive(false);
		iconSmallCar5.SetActive(false);
		iconSmallCar6.SetActive(false);
		iconSmallCar7.SetActive(false);
		iconSmallCar8.SetActive(false);

	}



	/// <summary>
	/// Polled every frame, and only car 1 is checked. The car1Unlocked==0 guard makes the unlock
	/// fire once: after the flag flips to 1 and is saved, later frames and later sessions skip it.
	/// With a target of 0 and no pickups, the test 0 &gt;= 0 passes, so the car unlocks on the
	/// first frame.
	/// </summary>
	public void Update () 
	{

		if(car1Unlocked==0 && totalPickUpsCollectedForCar1>=pickUpsNeededForCar1)
		{
			car1Unlocked = 1;
			PlayerPrefs.SetInt("car1Unlocked", car1Unlocked);
			Debug.Log("PlayerPrefs SetInt car1Unlocked: "+car1Unlocked);
			// StartCoroutine is called on this component, so the message coroutine stops if this
			// object is disabled or destroyed before its 10-second wait ends.
			StartCoroutine(unlockCarMessagesScript.showNewCarUnlocked1());
		}

	}



	/// <summary>
	/// Matches the other collider's GameObject by exact name, and five fixed names each add one to
	/// car 1's total. Each branch first deactivates the pickup so it can't trigger again this
	/// session. It then stores a per-pickup flag that this class never reads, increments and saves
	/// the total, and shows the popup. Example: with a total of 2 and a target of 5, touching
	/// pickUpCar1_3image gives 3 and shows 3 / 5; the unlock happens in a later Update once the
	/// total reaches 5.
	/// </summary>
	public void OnTriggerEnter(Collider other) 
	{
		if(other.gameObject.name=="pickUpCar1_0image")
		{
			other.gameObject.SetActive(false);
			Debug.Log("pickUpCar1_0image Collected, pickUp hidden");
			PlayerPrefs.SetInt("pickUpCar1_0Collected", 1);
			Debug.Log("PlayerPrefs pickUpCar1_0Collected = "+PlayerPrefs.GetInt("pickUpCar1_0Collected"));
			totalPickUpsCollectedForCar1 = totalPickUpsCollectedForCar1+1;
			Debug.Log("totalPickUpsCollectedForCar1 = "+totalPickUpsCollectedForCar1);
			PlayerPrefs.SetInt("totalPickUpsCollectedForCar1", totalPickUpsCollectedForCar1);
			StartCoroutine(showPickUpsCar1Text());
			
		}

		// Same steps as the branch above for the next pickup name. The names are distinct, so at
		// most one branch runs per call.
		if(other.gameObject.name=="pickUpCar1_1image")
		{
			other.gameObject.SetActive(false);
			Debug.Log("pickUpCar1_1image Collected, pickUp hidden");
			PlayerPrefs.SetInt("pickUpCar1_1Collected", 1);
			Debug.Log("PlayerPrefs pickUpCar1_1Collected = "+PlayerPrefs.GetInt("pickUpCar1_1Collected"));
			totalPickUpsCollectedForCar1 = totalPickUpsCollectedForCar1+1;
			Debug.Log("totalPickUpsCollectedForCar1 = "+totalPickUpsCollectedForCar1);
			PlayerPrefs.SetInt("totalPickUpsCollectedForCar1", totalPickUpsCollectedForCar1);
			StartCoroutine(showPickUpsCar1Text());
			
		}

		if(other.gameObject.name=="pickUpCar1_2image")
		{
			other.gameObject.SetActive(false);
			Debug.Log("pickUpCar1_2image Collected, pickUp hidden");
			PlayerPrefs.SetInt("pickUpCar1_2Collected", 1);
			Debug.Log("PlayerPrefs pickUpCar1_2Collected = "+PlayerPrefs.GetInt("pickUpCar1_2Collected"));
			totalPickUpsCollectedForCar1 = totalPickUpsCollectedForCar1+1;
			Debug.Log("totalPickUpsCollectedForCar1 = "+totalPickUpsCollectedForCar1);
			PlayerPrefs.SetInt("totalPickUpsCollectedForCar1", totalPickUpsCollectedForCar1);
			StartCoroutine(showPickUpsCar1Text());
			
		}

		if(other.gameObject.name=="pickUpCar1_3image")
		{
			other.gameObject.SetActive(false);
			Debug.Log("pickUpCar1_3image Collected, pickUp hidden");
			PlayerPrefs.SetInt("pickUpCar1_3Collected", 1);
			Debug.Log("PlayerPrefs pickUpCar1_3Collected = "+PlayerPrefs.GetInt("pickUpCar1_3Collected"));
			totalPickUpsCollectedForCar1 = totalPickUpsCollectedForCar1+1;
			Debug.Log("totalPickUpsCollectedForCar1 = "+totalPickUpsCollectedForCar1);
			PlayerPrefs.SetInt("totalPickUpsCollectedForCar1", totalPickUpsCollectedForCar1);
			StartCoroutine(showPickUpsCar1Text());
			
		}

		if(other.gameObject.name=="pickUpCar1_4image")
		{
			other.gameObject.SetActive(false);
			Debug.Log("pickUpCar1_4image Collected, pickUp hidden");
			PlayerPrefs.SetInt("pickUpCar1_4Collected", 1);
			Debug.Log("PlayerPrefs pickUpCar1_4Collected = "+PlayerPrefs.GetInt("pickUpCar1_4Collected"));
			totalPickUpsCollectedForCar1 = totalPickUpsCollectedForCar1+1;
			Debug.Log("totalPickUpsCollectedForCar1 = "+totalPickUpsCollectedForCar1);
			PlayerPrefs.SetInt("totalPickUpsCollectedForCar1", totalPickUpsCollectedForCar1);
			StartCoroutine(showPickUpsCar1Text());
			
		}

	}


	/// <summary>
	/// Shows the popup with only car 1's icon and its collected / needed count, waits 3 seconds,
	/// then hides the panel and leaves the icon states as set. Overlapping runs share one panel:
	/// pickups at 0 s and 2 s both show it, and the first run hides it at 3 s, one second after the
	/// second pickup.
	/// </summary>
	public IEnumerator showPickUpsCar1Text() 
	{
		uiNewPickUpCollected.SetActive(true);
		iconSmallCar1.SetActive(true);
		iconSmallCar2.SetActive(false);
		iconSmallCar3.SetActive(false);
		iconSmallCar4.SetActive(false);
		iconSmallCar5.SetActive(false);
		iconSmallCar6.SetActive(false);
		iconSmallCar7.SetActive(false);
		iconSmallCar8.SetActive(false);
		// The text is read from the fields when this line runs, so the caller must update the
		// total before starting the coroutine.
		pickUpCounterText.text = totalPickUpsCollectedForCar1.ToString() + " / "+pickUpsNeededForCar1.ToString();
		yield return new WaitForSeconds(3);

		uiNewPickUpCollected.SetActive(false);
	}


	/// <summary>
	/// Car 2 version of the same popup: only icon 2 is on, showing car 2's total over its target
	/// for 3 seconds.
	/// </summary>
	public IEnumerator showPickUpsCar2Text() 
	{
		uiNewPickUpCollected.SetActive(true);
		iconSmallCar1.SetActive(false);
		iconSmallCar2.SetActive(true);
		iconSmallCar3.SetActive(false);
		iconSmallCar4.SetActive(false);
		iconSmallCar5.SetActive(false);
		iconSmallCar6.SetActive(false);
		iconSmallCar7.SetActive(false);
		iconSmallCar8.SetActive(false);
		pickUpCounterText.text = totalPickUpsCollectedForCar2.ToString() + " / "+pickUpsNeededForCar2.ToString();
		yield return new WaitForSeconds(3);
		
		uiNewPickUpCollected.SetActive(false);
	}


	/// <summary>
	/// Car 3 version: only icon 3 is on, with car 3's total over its target, hidden after 3
	/// seconds.
	/// </summary>
	public IEnumerator showPickUpsCar3Text() 
	{
		uiNewPickUpCollected.SetActive(true);
		iconSmallCar1.SetActive(false);
		iconSmallCar2.SetActive(false);
		iconSmallCar3.SetActive(true);
		iconSmallCar4.SetActive(false);
		iconSmallCar5.SetActive(false);
		iconSmallCar6.SetActive(false);
		iconSmallCar7.SetActive(false);
		iconSmallCar8.SetActive(false);
		pickUpCounterText.text = totalPickUpsCollectedForCar3.ToString() + " / "+pickUpsNeededForCar3.ToString();
		yield return new WaitForSeconds(3);
		
		uiNewPickUpCollected.SetActive(false);
	}


	/// <summary>
	/// Car 4 version: only icon 4 is on, with car 4's total over its target, hidden after 3
	/// seconds.
	/// </summary>
	public IEnumerator showPickUpsCar4Text() 
	{
		uiNewPickUpCollected.SetActive(true);
		iconSmallCar1.SetActive(false);
		iconSmallCar2.SetActive(false);
		iconSmallCar3.SetActive(false);
		iconSmallCar4.SetActive(true);
		iconSmallCar5.SetActive(false);
		iconSmallCar6.SetActive(false);
		iconSmallCar7.SetActive(false);
		iconSmallCar8.SetActive(false);
		pickUpCounterText.text = totalPickUpsCollectedForCar4.ToString() + " / "+pickUpsNeededForCar4.ToString();
		yield return new WaitForSeconds(3);
		
		uiNewPickUpCollected.SetActive(false);
	}


	/// <summary>
	/// Car 5 version: only icon 5 is on, with car 5's total over its target, hidden after 3
	/// seconds.
	/// </summary>
	public IEnumerator showPickUpsCar5Text() 
	{
		uiNewPickUpCollected.SetActive(true);
		iconSmallCar1.SetActive(false);
		iconSmallCar2.SetActive(false);
		iconSmallCar3.SetActive(false);
		iconSmallCar4.SetActive(false);
		iconSmallCar5.SetActive(true);
		iconSmallCar6.SetActive(false);
		iconSmallCar7.SetActive(false);
		iconSmallCar8.SetActive(false);
		pickUpCounterText.text = totalPickUpsCollectedForCar5.ToString() + " / "+pickUpsNeededForCar5.ToString();
		yield return new WaitForSeconds(3);
		
		uiNewPickUpCollected.SetActive(false);
	}


	/// <summary>
	/// Car 6 version: only icon 6 is on, with car 6's total over its target, hidden after 3
	/// seconds.
	/// </summary>
	public IEnumerator showPickUpsCar6Text() 
	{
		uiNewPickUpCollected.SetActive(true);
		iconSmallCar1.SetActive(false);
		iconSmallCar2.SetActive(false);
		iconSmallCar3.SetActive(false);
		iconSmallCar4.SetActive(false);
		iconSmallCar5.SetActive(false);
		iconSmallCar6.SetActive(true);
		iconSmallCar7.SetActive(false);
		iconSmallCar8.SetActive(false);
		pickUpCounterText.text = totalPickUpsCollectedForCar6.ToString() + " / "+pickUpsNeededForCar6.ToString();
		yield return new WaitForSeconds(3);
		
		uiNewPickUpCollected.SetActive(false);
	}


	/// <summary>
	/// Car 7 version: only icon 7 is on, with car 7's total over its target, hidden after 3
	/// seconds.
	/// </summary>
	public IEnumerator showPickUpsCar7Text() 
	{
		uiNewPickUpCollected.SetActive(true);
		iconSmallCar1.SetActive(false);
		iconSmallCar2.SetActive(false);
		iconSmallCar3.SetActive(false);
		iconSmallCar4.SetActive(false);
		iconSmallCar5.SetActive(false);
		iconSmallCar6.SetActive(false);
		iconSmallCar7.SetActive(true);
		iconSmallCar8.SetActive(false);
		pickUpCounterText.text = totalPickUpsCollectedForCar7.ToString() + " / "+pickUpsNeededForCar7.ToString();
		yield return new WaitForSeconds(3);
		
		uiNewPickUpCollected.SetActive(false);
	}


	/// <summary>
	/// Car 8 version: only icon 8 is on, with car 8's total over its target, hidden after 3
	/// seconds.
	/// </summary>
	public IEnumerator showPickUpsCar8Text() 
	{
		uiNewPickUpCollected.SetActive(true);
		iconSmallCar1.SetActive(false);
		iconSmallCar2.SetActive(false);
		iconSmallCar3.SetActive(false);
		iconSmallCar4.SetActive(false);
		iconSmallCar5.SetActive(false);
		iconSmallCar6.SetActive(false);
		iconSmallCar7.SetActive(false);
		iconSmallCar8.SetActive(true);
		pickUpCounterText.text = totalPickUpsCollectedForCar8.ToString() + " / "+pickUpsNeededForCar8.ToString();
		yield return new WaitForSeconds(3);
		
		uiNewPickUpCollected.SetActive(false);
	}

	
}
