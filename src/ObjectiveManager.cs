/*
 * Runs a chain of parking targets and turns an arrow object to face the current one.
 * obiectiveIntermediare picks how many intermediate spots (0 to 3) come before the final spot.
 * targetNumber counts the steps already done. Objective scripts set the isObjectiveNCompleted
 * flags. Each frame Update reads them, hides the finished spot, shows the next one, advances
 * targetNumber and aims the arrow. isObjectiveFinalCompleted is read here but not set.
 */
using UnityEngine;

public class ObjectiveManager : MonoBehaviour {

	public float obiectiveIntermediare;
	
	public float targetNumber;
    
	public GameObject parkingSpot1;
	public GameObject parkingSpot2;
	public GameObject parkingSpot3;
	public GameObject parkingSpotFinal;

	public Transform parkingSpot1Transform;
	public Transform parkingSpot2Transform;
	public Transform parkingSpot3Transform;
	public Transform parkingSpotFinalTransform;

	public bool isObjective1Completed;
	public bool isObjective2Completed;
	public bool isObjective3Completed;
	
	public bool isObjectiveFinalCompleted;
	
	public GameObject arrowObject;
	public Transform arrowObjectTransform;
	private GameplayController gameScript;

	void Awake () {
	
	// GameObject.Find only returns active objects, so all four spots must be active when Awake
	// runs or later calls fail on null.
	parkingSpot1 = GameObject.Find ("ParkingSpot1");
	parkingSpot2 = GameObject.Find ("ParkingSpot2");
	parkingSpot3 = GameObject.Find ("ParkingSpot3");
	parkingSpotFinal = GameObject.Find ("ParkingSpotFinal");

	parkingSpot1Transform = GameObject.Find ("ParkingSpot1").GetComponent<Transform>();
	parkingSpot2Transform = GameObject.Find ("ParkingSpot2").GetComponent<Transform>();
	parkingSpot3Transform = GameObject.Find ("ParkingSpot3").GetComponent<Transform>();
	parkingSpotFinalTransform = GameObject.Find("ParkingSpotFinal").GetComponent<Transform>();	
	
	gameScript = GameObject.FindGameObjectWithTag("game").GetComponent<GameplayController>();
	
	
	}
	
	void Start () {
	
		    // Zero goes straight to the final spot. Any value from 1 up starts at spot 1, with the
		    // others hidden until Update reveals them.
		    if (obiectiveIntermediare == 0){
			parkingSpot1.SetActive(false);
			parkingSpot2.SetActive(false);
			parkingSpot3.SetActive(false);
			parkingSpotFinal.SetActive(true);
			}else if(obiectiveIntermediare >= 1){
			parkingSpot1.SetActive(true);
			parkingSpot2.SetActive(false);
			parkingSpot3.SetActive(false);
			parkingSpotFinal.SetActive(false);
			}
		  
		  
		  // The arrow is looked up in Start, so Update relies on Start having run.
		  arrowObject = GameObject.FindGameObjectWithTag("arrow");
		  
		  arrowObjectTransform = arrowObject.GetComponent<Transform>();
		  
	}
	
	void Update () {
	 
	  if (obiectiveIntermediare == 0){
	    
		 arrowObjectTransform.LookAt(parkingSpotFinalTransform);
		
		}// end obiectiveIntermediare = 0
		
		else if (obiectiveIntermediare == 1){
		
				// Finished checks fall through to the next if in the same frame. With
				// obiectiveIntermediare 1, finishing spot 1 moves targetNumber to 1, and the
				// following check aims the arrow at the final spot at once.
				if(targetNumber == 0 && isObjective1Completed == false){
			     
				 arrowObjectTransform.LookAt(parkingSpot1Transform);
				 }else if(targetNumber == 0 && isObjective1Completed == true){
				 parkingSpot1.SetActive(false);
				 parkingSpotFinal.SetActive(true);
				 targetNumber += 1;
				 }
				
				
				if(targetNumber == 1 && isObjectiveFinalCompleted == false){		
				 arrowObjectTransform.LookAt(parkingSpotFinalTransform);
				
				}
		
		
		} // end obiectiveIntermediare = 1
		
		else if (obiectiveIntermediare == 2){
		
		        // In mode 2, targetNumber steps 0, 1, 2: spot 1, then spot 2, then the final spot.
		        if(targetNumber == 0 && isObjective1Completed == false){
			    
				 arrowObjectTransform.LookAt(parkingSpot1Transform);
				
				}else if(targetNumber == 0 && isObjective1Completed == true){
				parkingSpot1.SetActive(false);
				parkingSpot2.SetActive(true);
				targetNumber += 1;
            
				}
				
				// Traced for mode 2: once targetNumber is 1 and objective 2 is done, spot 2 is
				// hidden, the final spot is shown and targetNumber becomes 2, all in this frame.
				if(targetNumber == 1 && isObjective2Completed == false){		
				 arrowObjectTransform.LookAt(parkingSpot2Transform);
				
				}else if(targetNumber == 1 && isObjective2Completed == true){
				parkingSpot2.SetActive(false);
				parkingSpotFinal.SetActive(true);
				targetNumber += 1;
				}
				
				
				
				// Once isObjectiveFinalCompleted turns true, the arrow keeps its last direction.
				if(targetNumber == 2 && isObjectiveFinalCompleted == false){		
				 arrowObjectTransform.LookAt(parkingSpotFinalTransform);
				
				}
		} // end obiectiveIntermediare = 2
		
		
		
		else if (obiectiveIntermediare == 3){
		
		    // Mode 3 walks through spots 1, 2 and 3, then the final spot, with targetNumber going
		    // from 0 to 3.
		    if(targetNumber == 0 && isObjective1Completed == false){
			    
				 arrowObjectTransform.LookAt(parkingSpot1Transform);
				
				}else if(targetNumber == 0 && isObjective1Completed == true){
				parkingSpot1.SetActive(false);
				parkingSpot2.SetActive(true);
				targetNumber += 1;
            
				}
				
				if(targetNumber == 1 && isObjective2Completed == false){		
				 arrowObjectTransform.LookAt(parkingSpot2Transform);
				
				}else if(targetNumber == 1 && isObjective2Completed == true){
				parkingSpot2.SetActive(false);
				parkingSpot3.SetActive(true);
				targetNumber += 1;
				}
				
				
				if(targetNumber == 2 && isObjective3Completed == false){		
				 arrowObjectTransform.LookAt(parkingSpot3Transform);
				
				}else if(targetNumber == 2 && isObjective3Completed == true){
				parkingSpot3.SetActive(false);
				parkingSpotFinal.SetActive(true);
				targetNumber += 1;
				}
				
				
				if(targetNumber == 3 && isObjectiveFinalCompleted == false){		
				 arrowObjectTransform.LookAt(parkingSpotFinalTransform);
				
				}
		
		
		} // end obiectiveIntermediare = 3
	
	} // end Update
} // end ObjectiveManager
