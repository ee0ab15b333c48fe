/*
 * Pauses and resumes the game, either with Escape or through PauseGame and UnpauseGame. Pausing
 * swaps the game UI for the pause screen and freezes time. isPaused decides which way Escape goes.
 */
using UnityEngine;

[System.Serializable]
public class PauseController : MonoBehaviour
{
    public GameObject pauseScreen;
    private bool isPaused;
    public GameObject gui;
    public GameObject RCCui;

    public virtual void Start()
    {
        // GameObject.Find skips inactive objects, so "Pause" must be active when the scene loads;
        // it is hidden right after.
        this.pauseScreen = GameObject.Find("Pause");
        this.gui = GameObject.Find("GUI");
        this.RCCui = GameObject.Find("RCCui");
        this.pauseScreen.SetActive(false);
        this.isPaused = false;
    }

    public virtual void Update()
    {
        if (Input.GetKeyUp(KeyCode.Escape))
        {
            if (!this.isPaused)
            {
                this.PauseGame();
            }
            else
            {
                this.UnpauseGame();
            }
        }
    }

    public virtual void PauseGame()
    {
        this.isPaused = true;
        this.pauseScreen.SetActive(true);
        this.gui.SetActive(false);
        this.RCCui.SetActive(false);
        // Time scale 0 stops time-based movement and physics. Update still runs, so Escape can
        // still unpause.
        Time.timeScale = 0;
    }

    public virtual void UnpauseGame()
    {
        Time.timeScale = 1;
        this.isPaused = false;
        this.pauseScreen.SetActive(false);
        this.gui.SetActive(true);
        this.RCCui.SetActive(true);
    }

    public virtual void Main()
    {
    }
}
