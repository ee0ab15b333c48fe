/*
 * Marks objective 2 done on the ObjectiveManager when at least four objects tagged carsensor sit
 * inside this object's collider bounds. The car is searched for again each frame.
 */
using UnityEngine;

public class Objective2 : MonoBehaviour {

ObjectiveManager objManager	;

	public bool objectiveCompleted;
	
	void Awake(){	
	objManager = GameObject.Find("game").GetComponent<ObjectiveManager>();					
	}

	void Update () {
	
	int myCounter = 0;
	Bounds parkingBounds;
	 
	 GameObject myCar = GameObject.FindGameObjectWithTag("car");  

	    
		 if (myCar){
	    parkingBounds = transform.gameObject.GetComponent<Collider>().bounds;
	    GameObject[]Gos;
	    Gos = GameObject.FindGameObjectsWithTag("carsensor");
		
	    foreach(GameObject Go in Gos) { 
	        if (parkingBounds.Contains (Go.transform.position))
	            myCounter++;
		}
		
		
		// The manager flag is written only on entry, while the local flag is false.
		if(myCounter >= 4 && objectiveCompleted == false){			
	    objectiveCompleted = true;
		 objManager.isObjective2Completed = true;
		
		}else if(myCounter < 4){
		  
		// Leaving resets only the local flag, so objManager.isObjective2Completed stays true once
		// set.
		objectiveCompleted = false;
		 }
		 
		 } // end if (myCar)
		 
	} // end void

} // end class
