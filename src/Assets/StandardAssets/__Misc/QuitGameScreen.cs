/*
 * Toggles a quit screen with the Escape key or UI buttons and swaps it with the main panel. The
 * isQuitScreen flag records which of the two is showing.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class QuitGameScreen : MonoBehaviour
{
    public GameObject panelScreen;
    public GameObject quitScreen;
    public GameObject settingsScreen;

    public bool isQuitScreen;
    public bool isSettingsScreen;

    void Awake()
    {
    }

    void Start()
    {
        // Both overlays start hidden, so the scene opens with only the panel visible.
        quitScreen.SetActive(false);
        settingsScreen.SetActive(false);
    }

    void Update()
    {
        // The else-if makes each Escape release do exactly one thing; without it, ShowQuitScreen
        // would set the flag and the second test would hide the screen again in the same frame.
        if (Input.GetKeyUp(KeyCode.Escape) && !isQuitScreen)
            ShowQuitScreen();

        else if (Input.GetKeyUp(KeyCode.Escape) && isQuitScreen)
            HideQuitScreen();
    }

    public void ShowQuitScreen()
    {
        isQuitScreen = true;
        // The settings screen is closed too, so the quit screen never shows on top of it.
        settingsScreen.SetActive(false);
        quitScreen.SetActive(true);
        panelScreen.SetActive(false);
    }

    public void HideQuitScreen()
    {
        isQuitScreen = false;
        quitScreen.SetActive(false);
        // The panel comes back, but the settings screen stays hidden even if it was open before.
        panelScreen.SetActive(true);
    }

    public void QuitGame()
    {
        Application.Quit();
    }
}
