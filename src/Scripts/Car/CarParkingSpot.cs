using UnityEngine;
using UnityEngine.UI;
using System;
//This script is attached to the gameobject that is set as parking spot.
//The script will detect if the sensors from the car are in the 'level completed' zone.
//If Yes, the car is parked, level has successfully completed, go phases.
public class CarParkingSpot : MonoBehaviour
{
    private bool parked;
    private GameplayController gameScript;

    void Start()
    {
        gameScript = GameObject.FindGameObjectWithTag("game").GetComponent<GameplayController>();

    }
    void Update()
    {
        int myCounter = 0;

        Bounds myBounds;


        GameObject playerObj = GameObject.FindGameObjectWithTag("car");

        if (playerObj)
        {
           

            //Get the bounds of the object that this script is attached to
            myBounds = gameObject.GetComponent<Collider>().bounds;

            //Now let's get all gameobjects that are tagged 'carsensor', we tagged those objects. Now, loop trough all of them, checking if we are 'in bounds' of their position.
            GameObject[] carSensors = GameObject.FindGameObjectsWithTag("carsensor");

            foreach (GameObject sensor in carSensors)
            {
                if (myBounds.Contains(sensor.transform.position))
                {

                    myCounter++;

                }
            }

            if (myCounter >= 4)
            {
                gameScript.carParked = true;

            }
            else
            {
                gameScript.carParked = false;

            }
        }
    }



    void Main()
    {

    }
}
