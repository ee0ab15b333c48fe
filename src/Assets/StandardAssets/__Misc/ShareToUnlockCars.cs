/*
 * Lets the player unlock car 1 or car 2 by opening a sharing page. When there is no connection, a
 * message shows for three seconds and nothing is saved. Otherwise the method saves the unlock flag
 * and reloads the current scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class ShareToUnlockCars : MonoBehaviour {

    public GameObject noInternetText2;

    void Awake()
    {
        // This lookup sits in Awake because Find skips inactive objects and Start then hides the
        // text.
        noInternetText2 = GameObject.Find("NoInternetText2");
    }

    void Start()
    {
        noInternetText2.SetActive(false);
    }

    public void ShareFacebookToUnlockCar1()
    {
        // The message turns on here and HideNoInternetText turns it off after three seconds.
        if (Application.internetReachability == NetworkReachability.NotReachable)
        {
            noInternetText2.SetActive(true);
            Invoke("HideNoInternetText", 3.0f);
            Debug.Log("Error: Check internet connection!");
        }
        else
        {
            // The unlock is saved as soon as the page opens, whether or not the share completes.
            // Reloading the scene by build index starts all its scripts again so they read the
            // saved values anew.
            Application.OpenURL("https://www.facebook.com/sharer/sharer.php?u=https://play.google.com/store/apps/details?id=com.example.policecarsimulator");
            Invoke("HideNoInternetText", 3.0f);
            PlayerPrefs.SetInt("car1Unlocked", 1);
            SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex);
        }
    }

    /// <summary>
    /// The steps match ShareFacebookToUnlockCar1, but this method saves the car2Unlocked key.
    /// </summary>
    public void ShareTwitterToUnlockCar2()
    {
        //Check internet connection
        if (Application.internetReachability == NetworkReachability.NotReachable)
        {
            //show message
            noInternetText2.SetActive(true);
            Invoke("HideNoInternetText", 3.0f);
            Debug.Log("Error: Check internet connection!");
        }
        else
        {
            //unlock car
            Application.OpenURL("http://twitter.com/home?status=https://play.google.com/store/apps/details?id=com.example.policecarsimulator");
            Invoke("HideNoInternetText", 3.0f);
            PlayerPrefs.SetInt("car2Unlocked", 1);
            SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex);
        }
    }

    public void HideNoInternetText()
    {
        noInternetText2.SetActive(false);
    }
}
