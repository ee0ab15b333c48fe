/*
 * Small helpers that take their target as a parameter, for showing, hiding or toggling objects,
 * opening links and quitting. None of them keep state, so any instance can be used.
 */
using UnityEngine;

[System.Serializable]
public class MainUtility : MonoBehaviour
{
    //*************************************************************
    //        ACTIVE / INACTIVE / TOGGLE GAME OBJECT
    //*************************************************************

    public virtual void SetTrue(GameObject target)
    {
        target.SetActive(true);
    }

    public virtual void SetFalse(GameObject target)
    {
        target.SetActive(false);
    }

    /// <summary>
    /// Uses activeSelf, the object's own flag, so a child under an inactive parent still flips its
    /// own setting.
    /// </summary>
    public virtual void ToggleObject(GameObject target)
    {
        target.SetActive(!target.activeSelf);
    }

    public virtual void OpenURL(string val)
    {
        Application.OpenURL(val);
    }

    //*************************************************************
    //                  QUIT 
    //*************************************************************

    public virtual void QuitGame()
    {
        // Application.Quit has no effect when running in the editor.
        Application.Quit();
    }

    public virtual void MyAppsPlayStore()
    {
        // Both methods open a fixed store page.
        Application.OpenURL("https://play.google.com/store/apps/developer?id=SampleGames");
    }

    public virtual void RateApp()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.samplegames.PoliceCarSimulator2016");
    }

    public virtual void Main()
    {
    }
}
