/*
 * Shows a timed new-car-unlocked panel with one medium car icon and records the car number in
 * PlayerPrefs. Awake finds the panel and eight icons by name while they are still active, and
 * Start hides them. Each of the eight coroutines turns the panel on with a single icon, writes the
 * car number, waits 10 seconds and hides the panel again. The coroutines don't start themselves: a
 * caller passes them to its own StartCoroutine, as the pickup unlock check does for car 1.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class UnlockCarMessages : MonoBehaviour {

	/// <summary>
	/// Panel plus one medium icon per car, looked up by name in Awake. A name that isn't found
	/// leaves its field null, and the first SetActive on it then throws.
	/// </summary>
	public GameObject uiNewCarUnlocked;
	public GameObject iconMediumCar1;
	public GameObject iconMediumCar2;
	public GameObject iconMediumCar3;
	public GameObject iconMediumCar4;
	public GameObject iconMediumCar5;
	public GameObject iconMediumCar6;
	public GameObject iconMediumCar7;
	public GameObject iconMediumCar8;


	/// <summary>
	/// Must run while these objects are active, since GameObject.Find skips inactive ones. Start
	/// hides them afterwards.
	/// </summary>
	public void Awake () 
	{

		uiNewCarUnlocked = GameObject.Find("uiNewCarUnlocked");
		iconMediumCar1 = GameObject.Find("iconMediumCar1");
		iconMediumCar2 = GameObject.Find("iconMediumCar2");
		iconMediumCar3 = GameObject.Find("iconMediumCar3");
		iconMediumCar4 = GameObject.Find("iconMediumCar4");
		iconMediumCar5 = GameObject.Find("iconMediumCar5");
		iconMediumCar6 = GameObject.Find("iconMediumCar6");
		iconMediumCar7 = GameObject.Find("iconMediumCar7");
		iconMediumCar8 = GameObject.Find("iconMediumCar8");

	}

	public void Start () 
	{
		uiNewCarUnlocked.SetActive(false);
		iconMediumCar1.SetActive(false);
		iconMediumCar2.SetActive(false);
		iconMediumCar3.SetActive(false);
		iconMediumCar4.SetActive(false);
		iconMediumCar5.SetActive(false);
		iconMediumCar6.SetActive(false);
		iconMediumCar7.SetActive(false);
		iconMediumCar8.SetActive(false);
	}



	/// <summary>
	/// Enables only icon 1 and stores 1 under actualCar before the wait, so the value is saved even
	/// if the coroutine is stopped early. After 10 seconds it hides the panel but leaves icon 1 on
	/// until another call resets it.
	/// </summary>
	public IEnumerator showNewCarUnlocked1() 
	{
		uiNewCarUnlocked.SetActive(true);
		iconMediumCar1.SetActive(true);
		iconMediumCar2.SetActive(false);
		iconMediumCar3.SetActive(false);
		iconMediumCar4.SetActive(false);
		iconMediumCar5.SetActive(false);
		iconMediumCar6.SetActive(false);
		iconMediumCar7.SetActive(false);
		iconMediumCar8.SetActive(false);
		PlayerPrefs.SetInt("actualCar", 1);
		yield return new WaitForSeconds(10);
		
		uiNewCarUnlocked.SetActive(false);
	}

	/// <summary>
	/// Same as car 1, but with icon 2 and the value 2 stored under actualCar.
	/// </summary>
	public IEnumerator showNewCarUnlocked2() 
	{
		uiNewCarUnlocked.SetActive(true);
		iconMediumCar1.SetActive(false);
		iconMediumCar2.SetActive(true);
		iconMediumCar3.SetActive(false);
		iconMediumCar4.SetActive(false);
		iconMediumCar5.SetActive(false);
		iconMediumCar6.SetActive(false);
		iconMediumCar7.SetActive(false);
		iconMediumCar8.SetActive(false);
		PlayerPrefs.SetInt("actualCar", 2);
		yield return new WaitForSeconds(10);
		
		uiNewCarUnlocked.SetActive(false);
	}

	/// <summary>
	/// From car 3 on, the number is stored under the key CarID instead of actualCar, here with the
	/// value 3.
	/// </summary>
	public IEnumerator showNewCarUnlocked3() 
	{
		uiNewCarUnlocked.SetActive(true);
		iconMediumCar1.SetActive(false);
		iconMediumCar2.SetActive(false);
		iconMediumCar3.SetActive(true);
		iconMediumCar4.SetActive(false);
		iconMediumCar5.SetActive(false);
		iconMediumCar6.SetActive(false);
		iconMediumCar7.SetActive(false);
		iconMediumCar8.SetActive(false);
		PlayerPrefs.SetInt("CarID", 3);
		yield return new WaitForSeconds(10);
		
		uiNewCarUnlocked.SetActive(false);
	}

	/// <summary>
	/// Same pattern for car 4: only icon 4 is on, CarID is set to 4, and the panel hides after 10
	/// seconds.
	/// </summary>
	public IEnumerator showNewCarUnlocked4() 
	{
		uiNewCarUnlocked.SetActive(true);
		iconMediumCar1.SetActive(false);
		iconMediumCar2.SetActive(false);
		iconMediumCar3.SetActive(false);
		iconMediumCar4.SetActive(true);
		iconMediumCar5.SetActive(false);
		iconMediumCar6.SetActive(false);
		iconMediumCar7.SetActive(false);
		iconMediumCar8.SetActive(false);
		PlayerPrefs.SetInt("CarID", 4);
		yield return new WaitForSeconds(10);
		
		uiNewCarUnlocked.SetActive(false);
	}

	/// <summary>
	/// Same pattern for car 5: only icon 5 is on, CarID is set to 5, and the panel hides after 10
	/// seconds.
	/// </summary>
	public IEnumerator showNewCarUnlocked5() 
	{
		uiNewCarUnlocked.SetActive(true);
		iconMediumCar1.SetActive(false);
		iconMediumCar2.SetActive(false);
		iconMediumCar3.SetActive(false);
		iconMediumCar4.SetActive(false);
		iconMediumCar5.SetActive(true);
		iconMediumCar6.SetActive(false);
		iconMediumCar7.SetActive(false);
		iconMediumCar8.SetActive(false);
		PlayerPrefs.SetInt("CarID", 5);
		yield return new WaitForSeconds(10);
		
		uiNewCarUnlocked.SetActive(false);
	}

	/// <summary>
	/// Same pattern for car 6: only icon 6 is on, CarID is set to 6, and the panel hides after 10
	/// seconds.
	/// </summary>
	public IEnumerator showNewCarUnlocked6() 
	{
		uiNewCarUnlocked.SetActive(true);
		iconMediumCar1.SetActive(false);
		iconMediumCar2.SetActive(false);
		iconMediumCar3.SetActive(false);
		iconMediumCar4.SetActive(false);
		iconMediumCar5.SetActive(false);
		iconMediumCar6.SetActive(true);
		iconMediumCar7.SetActive(false);
		iconMediumCar8.SetActive(false);
		PlayerPrefs.SetInt("CarID", 6);
		yield return new WaitForSeconds(10);
		
		uiNewCarUnlocked.SetActive(false);
	}

	/// <summary>
	/// Same pattern for car 7: only icon 7 is on, CarID is set to 7, and the panel hides after 10
	/// seconds.
	/// </summary>
	public IEnumerator showNewCarUnlocked7() 
	{
		uiNewCarUnlocked.SetActive(true);
		iconMediumCar1.SetActive(false);
		iconMediumCar2.SetActive(false);
		iconMediumCar3.SetActive(false);
		iconMediumCar4.SetActive(false);
		iconMediumCar5.SetActive(false);
		iconMediumCar6.SetActive(false);
		iconMediumCar7.SetActive(true);
		iconMediumCar8.SetActive(false);
		PlayerPrefs.SetInt("CarID", 7);
		yield return new WaitForSeconds(10);
		
		uiNewCarUnlocked.SetActive(false);
	}

	/// <summary>
	/// Same pattern for car 8: only icon 8 is on, CarID is set to 8, and the panel hides after 10
	/// seconds.
	/// </summary>
	public IEnumerator showNewCarUnlocked8() 
	{
		uiNewCarUnlocked.SetActive(true);
		iconMediumCar1.SetActive(false);
		iconMediumCar2.SetActive(false);
		iconMediumCar3.SetActive(false);
		iconMediumCar4.SetActive(false);
		iconMediumCar5.SetActive(false);
		iconMediumCar6.SetActive(false);
		iconMediumCar7.SetActive(false);
		iconMediumCar8.SetActive(true);
		PlayerPrefs.SetInt("CarID", 8);
		yield return new WaitForSeconds(10);
		
		uiNewCarUnlocked.SetActive(false);
	}
	
}
