using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;

public class HelpScreen : MonoBehaviour
{
    //Help Screen will appear only on game load-up 
    public GameObject helpScreen; //Help Screen

    public int wasHelpScreenSeen;

    void Awake()
    {
        //Make sure that the link between variable name and our scene object is set up
        helpScreen = GameObject.Find("HelpScreen");

        helpScreen.SetActive(false);

    }

    IEnumerator Start()
    {
        wasHelpScreenSeen = PlayerPrefs.GetInt("HelpScreen");

        if (wasHelpScreenSeen == 0)
        {
            helpScreen.SetActive(true);
            yield return new WaitForSeconds(14);
            CloseHelpScreen();
        } else if (wasHelpScreenSeen == 1) 
        { 
            helpScreen.SetActive(false);
        }
    }

    public void CloseHelpScreen()
    {
        helpScreen.SetActive(false);

        wasHelpScreenSeen = 1;
        PlayerPrefs.SetInt("HelpScreen", wasHelpScreenSeen);
    }
    void Main()
    {

    }
}
