/*
 * Resets time and sound on scene load, then hides the game UI and arrow.
 */
using UnityEngine;
using UnityEngine.UI;

public class Congratulations : MonoBehaviour
{

    public GameObject gui;
    public GameObject RCCui;
    public GameObject arrowObject;

    void Awake()
    {
        // Puts game speed and volume back to normal in case they were changed earlier.
        Time.timeScale = 1f;
        AudioListener.volume = 1;

        gui = GameObject.Find("GUI");
        RCCui = GameObject.Find("RCCui");
        arrowObject = GameObject.Find("ArrowGameObject");
    }

    void Start()
    {
        gui.SetActive(false);
        RCCui.SetActive(false);
        arrowObject.SetActive(false);
    }

    void Update()
    {


    }

    void Main()
    {

    }
}
