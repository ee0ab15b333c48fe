/*
 * Blinks two light objects by flipping both of them whenever Time.time passes changeTime.
 */
using UnityEngine;



[System.Serializable]
public class AnimatedLights : MonoBehaviour
{
	 public GameObject redLight;
	 public GameObject blueLight;
	 public float  timeOn = 0.1f;
	 public float  timeOff = 0.5f;
	private float changeTime;
	// Update is called once per frame
	public virtual void  Update (){
	 if (Time.time > changeTime) {
	   redLight.SetActive(!redLight.activeSelf);
	
	   if (redLight.activeSelf) { changeTime = Time.time + timeOn; } else { changeTime = Time.time + timeOff; }

	   blueLight.SetActive(!blueLight.activeSelf);

	   // This replaces the delay set above, so blueLight's new state alone picks timeOn or
	   // timeOff.
	   if (blueLight.activeSelf) { changeTime = Time.time + timeOn; } else { changeTime = Time.time + timeOff; }

	   }
	}
}
