/*
 * Stops the gameplay timer when the scene starts and shows the tutorial screen after a short
 * delay; HideTutorialScreen closes it and restarts the timer. Awake finds the controllers by
 * object name and tag so that Start can use them.
 */
using UnityEngine;
using System.Collections;


public class tutorialMessages : MonoBehaviour {
    public GameObject tutorialScreen;
    private PauseController PauseGameScript;
    public GameplayController gameScript;

    /* ######################## Awake ######################## */
    public void Awake(){
        PauseGameScript = GameObject.Find("GameManager").GetComponent<PauseController>();
         gameScript = GameObject.FindGameObjectWithTag("game").GetComponent<GameplayController>();
    }

    public void Start () {
        gameScript.runTimer = false;
        StartCoroutine(ShowTutorial());
    }

    public IEnumerator ShowTutorial(){
        // WaitForSeconds counts scaled time, so the screen stays hidden while Time.timeScale is 0.
        yield return new WaitForSeconds(0.15f);
        tutorialScreen.SetActive (true);
    }

    public void HideTutorialScreen(){
        tutorialScreen.SetActive (false);
        gameScript.runTimer = true;
    }
}
