/*
 * Marks objective 1 done on the ObjectiveManager once at least four objects tagged carsensor lie
 * inside this object's collider bounds. The car is looked up once in Start, so if none exists
 * then, the check never runs.
 */
using UnityEngine;

public class Objective1 : MonoBehaviour {

ObjectiveManager objManager	;
	
	public bool objectiveCompleted;
	public int inBound;
	public Bounds triggerBounds;
	public GameObject car;	


	void Awake(){	
	objManager = GameObject.Find("game").GetComponent<ObjectiveManager>();					
	}


	void Start () {
	
	Debug.Log("111 inBound: " + inBound);
	Debug.Log("222 bnd: " + triggerBounds);
	
	car = GameObject.FindGameObjectWithTag("car");
	
	Debug.Log("333 car: " + car);
	
	}

	// Update is called once per frame
	void Update () {
	
	if(car){
	triggerBounds = gameObject.GetComponent<Collider>().bounds;
	// The count and the bounds are rebuilt every frame, so these public fields show only the
	// current frame.
	inBound = 0;
	GameObject[] Gos;
    Gos = GameObject.FindGameObjectsWithTag("carsensor");
	
    foreach(GameObject Go in Gos) { 
        if (triggerBounds.Contains (Go.transform.position))
            inBound++;
		}
		
		
		// The manager flag is set only on the first frame of entry. Dropping below four clears the
		// local flag but leaves the manager flag true.
		if(inBound >= 4 && objectiveCompleted == false){			
	objectiveCompleted = true;
	objManager.isObjective1Completed = true;
		}else if(inBound < 4){
		objectiveCompleted = false;
		}
		
		} // end if (car)
		
	} // end void
} // end class
