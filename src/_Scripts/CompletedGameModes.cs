/*
 * Sets up the game-mode menu from saved progress. Modes 2 to 4 unlock once at least four levels of
 * the world before them are done, and each mode shows a completed marker when its completion flag
 * is set. Awake finds every label, lock overlay and button by name. Start then applies the saved
 * values, so it relies on those lookups having succeeded.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityScript.Lang;

[System.Serializable]
public class CompletedGameModes : MonoBehaviour
{
    public GameObject CompletedText1, CompletedText2, CompletedText3, CompletedText4, LockMode2, LockMode3, LockMode4;
    public Text LockTextUI2, LockTextUI3, LockTextUI4;
    public Button mode2Button, mode3Button, mode4Button;

    public virtual void Awake()
    {
        // GameObject.Find only returns active objects, so all these markers and locks must be
        // active in the scene when Awake runs, even though Start may hide them.
        this.CompletedText1 = GameObject.Find("CompletedText1");
        this.CompletedText2 = GameObject.Find("CompletedText2");
        this.CompletedText3 = GameObject.Find("CompletedText3");
        this.CompletedText4 = GameObject.Find("CompletedText4");
        this.LockMode2 = GameObject.Find("LockMode2");
        this.LockMode3 = GameObject.Find("LockMode3");
        this.LockMode4 = GameObject.Find("LockMode4");
        this.LockTextUI2 = GameObject.Find("LockTextUI2").GetComponent <Text>();
        this.LockTextUI3 = GameObject.Find("LockTextUI3").GetComponent <Text>();
        this.LockTextUI4 = GameObject.Find("LockTextUI4").GetComponent <Text>();
        this.mode2Button = GameObject.Find("Mode2").GetComponent <Button>();
        this.mode3Button = GameObject.Find("Mode3").GetComponent <Button>();
        this.mode4Button = GameObject.Find("Mode4").GetComponent <Button>();
    }

    public virtual void Start()
    {
        // Mode 2 opens at 4 or more levels of world 1. Mode 3 uses world 2 and mode 4 uses world 3
        // in the same way.
        if (PlayerPrefs.GetInt("World1_LevelNum") >= 4)
        {
            // Hiding the lock overlay and enabling the button together keeps the two in step.
            this.LockMode2.SetActive(false);
            this.mode2Button.interactable = true;
        }
        else
        {
            // Shows how many levels are still needed; 1 level done gives "3". The lock overlay
            // stays visible and the button is disabled.
            this.LockTextUI2.text = (4 - PlayerPrefs.GetInt("World1_LevelNum")) + "";
            this.mode2Button.interactable = false;
        }

        if (PlayerPrefs.GetInt("World2_LevelNum") >= 4)
        {
            this.LockMode3.SetActive(false);
            this.mode3Button.interactable = true;
        }
        else
        {
            this.LockTextUI3.text = (4 - PlayerPrefs.GetInt("World2_LevelNum")) + "";
            this.mode3Button.interactable = false;
        }

        if (PlayerPrefs.GetInt("World3_LevelNum") >= 4)
        {
            this.LockMode4.SetActive(false);
            this.mode4Button.interactable = true;
        }
        else
        {
            this.LockTextUI4.text = (4 - PlayerPrefs.GetInt("World3_LevelNum")) + "";
            this.mode4Button.interactable = false;
        }

        // Any nonzero flag counts as completed. A missing key reads as 0 and hides the marker.
        if (PlayerPrefs.GetInt("GameMode1Completed") == 0)
        {
            this.CompletedText1.SetActive(false);
        }
        else
        {
            this.CompletedText1.SetActive(true);
        }

        if (PlayerPrefs.GetInt("GameMode2Completed") == 0)
        {
            this.CompletedText2.SetActive(false);
        }
        else
        {
            this.CompletedText2.SetActive(true);
        }

        if (PlayerPrefs.GetInt("GameMode3Completed") == 0)
        {
            this.CompletedText3.SetActive(false);
        }
        else
        {
            this.CompletedText3.SetActive(true);
        }

        if (PlayerPrefs.GetInt("GameMode4Completed") == 0)
        {
            this.CompletedText4.SetActive(false);
        }
        else
        {
            this.CompletedText4.SetActive(true);
        }
    }

    public virtual void Main()
    {
    }
}
