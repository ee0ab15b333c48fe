/*
 * Holds play with a blocking panel and a paused timer while a countdown runs, then releases both.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class StartCountDown : MonoBehaviour
{
	public Text guiCountDown;
    public GameObject panelBlock;

    public int countMax = 3;
    private int countDown;

    private GameplayController gameScript;

    void Start()
    {
        gameScript = GameObject.FindGameObjectWithTag("game").GetComponent<GameplayController>();

        panelBlock.SetActive(true);
        // The timer stays off until the countdown coroutine finishes.
        gameScript.runTimer = false;
        StartCoroutine(GameStart());
    }

    public IEnumerator GameStart()
    {
        countDown = countMax;

        // Because the loop runs down to 0, a countMax of 3 shows 3, 2, 1 and 0 for one second
        // each, so play starts after about four seconds.
        while (countDown >= 0)
        {
            guiCountDown.text = countDown.ToString();
            yield return new WaitForSeconds(1);
            countDown--;
        }

        panelBlock.SetActive(false);
        gameScript.runTimer = true;
    }
}
