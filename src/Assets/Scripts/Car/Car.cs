/*
 * Counts down the player car's lives on fast obstacle hits, swaps the three on and off life icons
 * to match, and reports a crash to GameplayController once no lives remain. Collision handling
 * runs as a coroutine so a short cooldown can block repeated hits from one impact. Awake must find
 * every icon before Start resets them to full lives.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;

public class Car : MonoBehaviour
{

    [HideInInspector]
    public bool crashed;

    [HideInInspector]
    public bool outOfTime;
    [HideInInspector]
    public bool clear;

    [HideInInspector]
    public GameplayController gameScript;

    public RCCCarControllerV2 carControllerV2Script;

    public bool hasCollided;

    /// <summary>
    /// Remaining lives; each qualifying obstacle hit takes one, and zero triggers Crashed.
    /// </summary>
    public int numOfHits = 3;

    public GameObject LiveOn1;
    public GameObject LiveOn2;
    public GameObject LiveOn3;
    public GameObject LiveOff1;
    public GameObject LiveOff2;
    public GameObject LiveOff3;




    /// <summary>
    /// GameObject.Find only returns active objects, so the icons must be active in the scene when
    /// Awake runs.
    /// </summary>
    void Awake()
    {
        gameScript = GameObject.FindGameObjectWithTag("game").GetComponent<GameplayController>();

        carControllerV2Script = GameObject.FindGameObjectWithTag("car").GetComponent<RCCCarControllerV2>();
        
        LiveOn1 = GameObject.Find("LiveOn1");
        LiveOn2 = GameObject.Find("LiveOn2");
        LiveOn3 = GameObject.Find("LiveOn3");
        LiveOff1 = GameObject.Find("LiveOff1");
        LiveOff2 = GameObject.Find("LiveOff2");
        LiveOff3 = GameObject.Find("LiveOff3");
       
    }

    void Start()
    {
        LiveOn1.SetActive(true);
        LiveOn2.SetActive(true);
        LiveOn3.SetActive(true);
        LiveOff1.SetActive(false);
        LiveOff2.SetActive(false);
        LiveOff3.SetActive(false);
    }

    /// <summary>
    /// Unity runs this as a coroutine, so the wait below pauses only this handler, not the game.
    /// </summary>
    IEnumerator OnCollisionEnter(Collision col)
    {
        //Get the Collision GameObject tag, we named the tag 'obstacles'
        string colTag = col.gameObject.tag;

        // Only hits on objects tagged "obstacles" at speeds above 9 count; slower bumps cost no
        // life.
        if (!hasCollided && colTag == "obstacles" && carControllerV2Script.speed > 9f)
        {
            numOfHits = numOfHits - 1;

            if(numOfHits == 3)
            {
                LiveOn1.SetActive(true);
                LiveOn2.SetActive(true);
                LiveOn3.SetActive(true);
                LiveOff1.SetActive(false);
                LiveOff2.SetActive(false);
                LiveOff3.SetActive(false);
            }

            // For example, the first hit from 3 leaves 2, which turns LiveOn1 off and LiveOff1 on.
            if(numOfHits == 2)
            {
                LiveOn1.SetActive(false);
                LiveOn2.SetActive(true);
                LiveOn3.SetActive(true);
                LiveOff1.SetActive(true);
                LiveOff2.SetActive(false);
                LiveOff3.SetActive(false);
            }

            if(numOfHits == 1)
            {
                LiveOn1.SetActive(false);
                LiveOn2.SetActive(false);
                LiveOn3.SetActive(true);
                LiveOff1.SetActive(true);
                LiveOff2.SetActive(true);
                LiveOff3.SetActive(false);
            }

            // Counts below zero match no branch, so Crashed is called once, when the count first
            // reaches zero.
            if(numOfHits == 0)
            {
                LiveOn1.SetActive(false);
                LiveOn2.SetActive(false);
                LiveOn3.SetActive(false);
                LiveOff1.SetActive(true);
                LiveOff2.SetActive(true);
                LiveOff3.SetActive(true);
                Crashed();
               
            }

            // Blocks further hits for half a second so one impact with several contacts costs only
            // one life.
            hasCollided = true;
            yield return new WaitForSeconds(0.5f);
             hasCollided = false;
        }
    }



    public void Crashed()
    {
        crashed = true;
        gameScript.Crashed();
    }

    /// <summary>
    /// The coroutine runs on this component, so it stops if this car object is disabled or
    /// destroyed.
    /// </summary>
    public void CollisionHit()
    {
        StartCoroutine(gameScript.CollisionHit());
    }

    /// <summary>
    /// These only set flags; nothing here passes them to GameplayController.
    /// </summary>
    public void OutOfTime()
    {
        outOfTime = true;
    }

    public void Clear()
    {
        clear = true;
    }

    void Main()
    {

    }


}
