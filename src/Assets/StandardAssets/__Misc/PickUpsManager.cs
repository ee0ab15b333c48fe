/*
 * Shows or hides five pick-up images according to saved collection flags. Awake finds each image
 * by name, and Start reads the matching PlayerPrefs key and shows the image only while that key is
 * 0. Awake must run first because Start uses the references it fills. The script only reads the
 * flags and never writes them.
 */
using UnityEngine;

public class PickUpsManager : MonoBehaviour
{
    public int pickUpCar1_0Collected;
    public int pickUpCar1_1Collected;
    public int pickUpCar1_2Collected;
    public int pickUpCar1_3Collected;
    public int pickUpCar1_4Collected;

    public GameObject pickUpCar1_0image;
    public GameObject pickUpCar1_1image;
    public GameObject pickUpCar1_2image;
    public GameObject pickUpCar1_3image;
    public GameObject pickUpCar1_4image;

    void Awake ()
    {
        // GameObject.Find skips inactive objects, so the images must be active in the scene when
        // Awake runs, before Start may hide them.
        pickUpCar1_0image = GameObject.Find("pickUpCar1_0image");
        pickUpCar1_1image = GameObject.Find("pickUpCar1_1image");
        pickUpCar1_2image = GameObject.Find("pickUpCar1_2image");
        pickUpCar1_3image = GameObject.Find("pickUpCar1_3image");
        pickUpCar1_4image = GameObject.Find("pickUpCar1_4image");
    }

	void Start () 
    {
        // A missing key reads as 0, so on a first run every pick-up counts as not yet collected.
        pickUpCar1_0Collected = PlayerPrefs.GetInt("pickUpCar1_0Collected");
        pickUpCar1_1Collected = PlayerPrefs.GetInt("pickUpCar1_1Collected");
        pickUpCar1_2Collected = PlayerPrefs.GetInt("pickUpCar1_2Collected");
        pickUpCar1_3Collected = PlayerPrefs.GetInt("pickUpCar1_3Collected");
        pickUpCar1_4Collected = PlayerPrefs.GetInt("pickUpCar1_4Collected");

        // Only exactly 0 shows the image; any other saved value, such as 1, hides it.
        if (pickUpCar1_0Collected == 0)
        pickUpCar1_0image.SetActive(true);
        else
        pickUpCar1_0image.SetActive(false);

        if (pickUpCar1_1Collected == 0)
        pickUpCar1_1image.SetActive(true);
        else
        pickUpCar1_1image.SetActive(false);

        if (pickUpCar1_2Collected == 0)
        pickUpCar1_2image.SetActive(true);
        else
        pickUpCar1_2image.SetActive(false);

        if (pickUpCar1_3Collected == 0)
        pickUpCar1_3image.SetActive(true);
        else
        pickUpCar1_3image.SetActive(false);

        if (pickUpCar1_4Collected == 0)
        pickUpCar1_4image.SetActive(true);
        else
        pickUpCar1_4image.SetActive(false);
	}	
}
