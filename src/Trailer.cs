/*
 * Sends a crash to the car's Car script when the trailer hits any of seven obstacle tags. The car
 * is looked up once, in Awake.
 */
using UnityEngine;

public class Trailer : MonoBehaviour {

	private Car carScript;

	void Awake () {
	carScript = GameObject.FindGameObjectWithTag("car").GetComponent<Car>();
	}
	void OnCollisionEnter(Collision col){
  
    string  colTag;
	colTag = col.gameObject.tag;
  
	if (colTag == "cone" || colTag == "baricade" || colTag == "fence" || colTag == "pole" || colTag == "garadge" || colTag == "block" || colTag == "pipe" ){
  
	carScript.Crashed();
	
	}
	
	} // end void

} // end class
