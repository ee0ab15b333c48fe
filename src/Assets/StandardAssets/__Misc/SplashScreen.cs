/*
 * Runs as a coroutine on scene start. It waits 3 seconds, starts a fade, waits out the returned
 * fade time plus 2 more seconds, and then loads MainMenu. For example, a 1-second fade gives 6
 * seconds in all.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class SplashScreen : MonoBehaviour
{
    public LoadLevelAsync loadLevelScript;

    IEnumerator Start()
    {
        yield return new WaitForSeconds(3);

        //Start Fading
        float fadeTime = GameObject.Find("_GameManager").GetComponent<Fading>().BeginFade(1);
        loadLevelScript = GameObject.Find("_GameManager").GetComponent<LoadLevelAsync>();

        yield return new WaitForSeconds(fadeTime);

        yield return new WaitForSeconds(2);

        loadLevelScript.LoadLevelsAsync("MainMenu");
    }
}
