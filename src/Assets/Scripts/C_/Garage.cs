/*
 * Reports to the GameplayController whether the car or the trailer is parked in this object's
 * collider. Each frame it counts the sensor objects whose positions fall inside the collider's
 * bounds. It then sets carParked or trailerParked only when enough sensors are inside and the body
 * is almost still.
 */
using UnityEngine;

public class Garage : MonoBehaviour {
	public bool parkCar;
	public bool parkTrailer;
	
	private GameplayController gameScript;

	void  Start (){
	gameScript = GameObject.FindGameObjectWithTag("game").GetComponent<GameplayController>();
	
	if(parkCar){
	// At most one mode runs: when parkCar is set, the trailer check is switched off.
	parkTrailer = false;
	}
	
	}
	
	void  Update (){
	  if(parkCar){
		int myCounter = 0;
		Bounds parkingBounds;
		GameObject myCar = GameObject.FindGameObjectWithTag("car");  
		// With no object tagged car, carParked keeps whatever value it last had.
		if (myCar){
	    parkingBounds = transform.gameObject.GetComponent<Collider>().bounds;
	    GameObject[]Gos;
	    Gos = GameObject.FindGameObjectsWithTag("carsensor");
		
	    // Every object tagged carsensor in the scene is counted, so the result depends on where
	    // those sensors are placed.
	    foreach(GameObject Go in Gos) { 
	        if (parkingBounds.Contains (Go.transform.position))
	            myCounter++;
		}
		
		
		if (myCounter >= 4){
		 float velocity;
		
		 // Rigidbody speed in m/s times 3.6 gives km/h. For example, 0.1 m/s is 0.36 km/h, which
		 // is under 0.5, so the car counts as parked; 0.2 m/s gives 0.72 km/h and does not.
		 velocity = myCar.GetComponent<Rigidbody>().velocity.magnitude * 3.6f; 
		 
		if (velocity < 0.5f ){
	    gameScript.carParked = true;
	    }else{
	    gameScript.carParked = false;
	    }
	    
		}else{
		gameScript.carParked = false;
		}
				
		} // end if (myCar)
	  } // end if (parkCar)
	  
	  
	  
	  
	  
	  
	  if(parkTrailer){
		int myTCounter = 0;
		Bounds parkingTBounds;
		GameObject myTrailer = GameObject.FindGameObjectWithTag("trailer");  
		if (myTrailer){
	    parkingTBounds = transform.gameObject.GetComponent<Collider>().bounds;
	    GameObject[]tGos;
	    tGos = GameObject.FindGameObjectsWithTag("sensor");
		
	    foreach(GameObject tGo in tGos) { 
	        if (parkingTBounds.Contains (tGo.transform.position))
	            myTCounter++;
		}
		
		
		// The trailer needs five sensors inside the bounds, where the car needs four.
		if (myTCounter >= 5){
		 float velocity;
		
		 velocity = myTrailer.GetComponent<Rigidbody>().velocity.magnitude * 3.6f; 
		 
		if (velocity < 0.5f ){
	    gameScript.trailerParked = true;
	    }else{
	    gameScript.trailerParked = false;
	    }
	    
		}else{
		gameScript.trailerParked = false;
		}
				
		} // end if (myTrailer)
	  } // end if (parkTrailer)
	  
	  
	}
}
