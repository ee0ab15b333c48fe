using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;

public class Enemy2CarDamage : MonoBehaviour
{

    public float max_Health = 100;
    public float cur_Health;

    //We want to show EnemyCar Health UI Slider when player colides with it, so, let's find the gameObject that contains the HPBar
    public GameObject hpBar;

    public RCCCarControllerV2 playerCarControllerV2Script;
    public RCCAICarController enemyCarAIScript;
    public RCCCarControllerV2 enemyCarControllerV2Script;

    public ParticleSystem damageSmoke;
    public ParticleSystem damageFire;

    public bool hasCollided;

    public bool hasCollidedWithObstacle;

    public bool isSmoke;

    public bool isEnemy2CarDead;

    public bool isFire;

    public EnemyManager enemyManagerScript;

    public GameObject waypointController;

    void Start()
    {
        hpBar = GameObject.Find("HPBar2");

        waypointController = GameObject.Find("EnemyCar 2/Waypoint Controller");

        playerCarControllerV2Script = GameObject.FindGameObjectWithTag("car").GetComponent<RCCCarControllerV2>();

        enemyCarAIScript = GameObject.FindGameObjectWithTag("EnemyCar2").GetComponent<RCCAICarController>();
        enemyCarControllerV2Script = GameObject.FindGameObjectWithTag("EnemyCar2").GetComponent<RCCCarControllerV2>();

        damageSmoke = GameObject.Find("Smoke2").GetComponent<ParticleSystem>();
        ParticleSystem.EmissionModule dSmoke = damageSmoke.emission;
        dSmoke.enabled = false;

        damageFire = GameObject.Find("FireMobile2").GetComponent<ParticleSystem>();
        ParticleSystem.EmissionModule dFire = damageFire.emission;
        dFire.enabled = false;

        cur_Health = max_Health;


        //Total Enemy Left
        enemyManagerScript = GameObject.Find("GameManager").GetComponent<EnemyManager>();
        enemyManagerScript.enemyLeft = enemyManagerScript.enemyLeft + 1;
    }



    IEnumerator OnCollisionEnter(Collision col)
    {



        //Get the Collision GameObject tag, we named the tag 'car'
        string colTag = col.gameObject.tag;


        //CAR COLLISION
        if (!hasCollided && colTag == "car" && playerCarControllerV2Script.speed > 15)
        {
            //Calculate damageHit from the speed of the hitting player car.
            float calc_DamageHit = playerCarControllerV2Script.speed / 4;

            //Current Health = cur_Health - damageHit.
            cur_Health = cur_Health - calc_DamageHit;

            //Calculate the 'Actual' level of the healthbar - taking into account 'max_Health'. 
            //Need to do, otherwise, we would have a fraction of the "real" hp level.
            float calc_Health = cur_Health / max_Health; //20/100 = 0,2 - hp level is 20%

            //Send the Actual hp level to the End Script that is going to set the hpBar to the right size.
            SetHealthBarValue(calc_Health);

            hasCollided = true;
            yield return new WaitForSeconds(1);
            hasCollided = false;

        }

        //OBSTACLES COLLISION
        if (!hasCollidedWithObstacle && colTag == "obstacles" && enemyCarControllerV2Script.speed > 20)
        {
            //Calculate damageHit from the speed of the enemy car.
            float calc_DamageHit = enemyCarControllerV2Script.speed / 5;

            //Current Health = cur_Health - damageHit.
            cur_Health = cur_Health - calc_DamageHit;

            //Calculate the 'Actual' level of the healthbar - taking into account 'max_Health'. 
            //Need to do, otherwise, we would have a fraction of the "real" hp level.
            float calc_Health = cur_Health / max_Health; //20/100 = 0,2 - hp level is 20%

            //Send the Actual hp level to the End Script that is going to set the hpBar to the right size.
            SetHealthBarValue(calc_Health);

            hasCollidedWithObstacle = true;
            yield return new WaitForSeconds(1);
            hasCollidedWithObstacle = false;

        }

        //Reached 30% of Health = SMOKE
        if (!isSmoke && cur_Health <= 30)
        {
            ParticleSystem.EmissionModule dSmoke = damageSmoke.emission;
            dSmoke.enabled = true;

            isSmoke = true;
        }

        //Reached 0% of Health
        if (cur_Health <= 0 && !isEnemy2CarDead)
        {
            //Desable AI
            enemyCarAIScript.enabled = false;

            //Desable Car Control
            enemyCarControllerV2Script.canControl = false;
            enemyCarControllerV2Script.engineRunning = false;

            isEnemy2CarDead = true;

            //Desable Waypoints
            waypointController.SetActive(false);


            //Game Level Completed Script
            StartCoroutine(LevelCompleted());
            Debug.Log("----------------------------- gameScript.NextLevel()");

        }

        //Reached 0% of Health and boolean isEnemyDead = true send Start Fire
        if (!isFire && isEnemy2CarDead)
        {
            ParticleSystem.EmissionModule dFire = damageFire.emission;
            dFire.enabled = true;

            isFire = true;
        }

    }


    public void SetHealthBarValue(float myHealth)
    {
        //This sets the hp bar to the right size, giving the illusion of Health/Damage
        hpBar.transform.localScale = new Vector3(Mathf.Clamp(myHealth, 0, 1), hpBar.transform.localScale.y, hpBar.transform.localScale.z);
    }


    public IEnumerator LevelCompleted()
    {
        yield return new WaitForSeconds(2);

        enemyManagerScript.enemyLeft = enemyManagerScript.enemyLeft - 1;
    }
    void Main()
    {

    }




}
