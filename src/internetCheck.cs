/*
 * Enables the watch-a-video button only when Unity reports the network as reachable at Start.
 * Awake looks the button up by object name, so the scene must contain an object named
 * WatchAVideoButton.
 */
using UnityEngine;
using UnityEngine.UI;

public class internetCheck : MonoBehaviour {
	public Button watchAVideoButton;

    /* ######################## Awake ######################## */
    public void Awake () {
        watchAVideoButton = GameObject.Find("WatchAVideoButton").GetComponent<Button>();
    }
	
    /* ######################## Start ######################## */
	public void Start () {
		// pull internet check for watchAVideo Button
		if (Application.internetReachability == NetworkReachability.NotReachable) {
			// Checked once at Start; later connectivity changes do not update the button.
			watchAVideoButton.interactable = false;
			Debug.Log("Error: Check internet connection!");
		} else {
			watchAVideoButton.interactable = true;
			Debug.Log ("////////////////////////////// watchAVideoButton is visible because we have internet connection!");
		}
	}
}
