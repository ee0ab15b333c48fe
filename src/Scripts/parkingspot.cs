/*
 * Each frame, if a trailer exists, counts the sensor-tagged objects inside this collider's bounds.
 * It sets trailerParked true only when at least five are inside and the trailer moves under 0.5
 * km/h.
 */
using UnityEngine;

#pragma warning disable 108
#pragma warning disable 114


[System.Serializable]
public class parkingspot : MonoBehaviour
{
	
	private bool  parked;
	private GameplayController gameScript;
	
	public virtual void  Start (){
		gameScript = GameObject.FindGameObjectWithTag("game").GetComponent<GameplayController>();
	}

	public virtual void  Update (){
		int total ;
		total = 0;
		Bounds parkingArea;
		float velocity;
		GameObject trailerObject = GameObject.FindGameObjectWithTag("trailer");

		if(trailerObject){
		parkingArea = GetComponent<Collider>().bounds;
		GameObject[] sensors = GameObject.FindGameObjectsWithTag("sensor");
		foreach(GameObject sensor in sensors){
			if(parkingArea.Contains(sensor.transform.position)){
				total++;
			}
		}

	if(total >= 5){
		// Multiplying m/s by 3.6 gives km/h. Example: 0.2 m/s is 0.72 km/h, which is too fast.
		velocity = trailerObject.GetComponent<Rigidbody>().velocity.magnitude * 3.6f;

		if(velocity >= 0.5f){
			gameScript.trailerParked = false;
		}
		else{
			gameScript.trailerParked = true;
		}
	}
	else{
		gameScript.trailerParked = false;
	}
	}

	}
}
