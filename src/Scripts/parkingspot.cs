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
		float test;
		GameObject trailerObject = GameObject.FindGameObjectWithTag("trailer");

		if(trailerObject){
		parkingArea = GetComponent<Collider>().bounds;
		GameObject[] sensors = GameObject.FindGameObjectsWithTag("sensor");
		foreach(GameObject spot in sensors){
			if(parkingArea.Contains(spot.transform.position)){
				total++;
			}
		}

	if(total >= 5){
		test = trailerObject.GetComponent<Rigidbody>().velocity.magnitude * 3.6f;

		if(test >= 0.5f){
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
