/*
 * Saves the chosen car index under the actualCar key.
 */
using UnityEngine;

public class UnlockedCarSaver : MonoBehaviour {

    public void ShowUnlockedCarInGarage(int actualCar)
    {
        // The index is stored as given, with no range check.
        PlayerPrefs.SetInt("actualCar", actualCar);
    }
}
