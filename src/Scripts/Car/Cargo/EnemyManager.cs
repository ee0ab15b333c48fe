using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;

//Manages number of enemies spawned on the level.
public class EnemyManager : MonoBehaviour
{
    public int enemyLeft;

    private GameplayController gameScript;
    // Use this for initialization
    void Start()
    {
        gameScript = GameObject.FindGameObjectWithTag("game").GetComponent<GameplayController>();

        Debug.Log("enemyLeft: " + enemyLeft);
    }

    // Update is called once per frame
    void Update()
    {

        

        if (enemyLeft <= 0)
        {
            StartCoroutine(LevelCompleted());
        }
    }

    public IEnumerator LevelCompleted()
    {
        yield return new WaitForSeconds(2);

        gameScript.carParked = true;
        
    }

    void Main()
    {

    }

}
