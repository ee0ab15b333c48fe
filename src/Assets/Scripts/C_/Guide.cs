/*
 * Moves this body onto the object tagged hook and then parents it there. Each frame it also
 * publishes its hitch state to the GameplayController. MakeConnection must run first, to record
 * the start and target positions. FixedUpdate then drives the blend until it finishes.
 */
using UnityEngine;

public class Guide : MonoBehaviour {

	private Vector3 cPos;
	private Vector3 hookPos;
	public float connectSpeed;
	private float timer;
	private bool connect;
	private GameObject hookObj;
	
	private GameplayController gameScript;
	
	void  Start (){
	gameScript = GameObject.FindGameObjectWithTag("game").GetComponent<GameplayController>();

	}
	void  Update (){
	// The kinematic flag is the connection state, so connected also turns true as soon as
	// MakeConnection starts, before the body reaches the hook.
	if(gameObject.GetComponent<Rigidbody>().isKinematic == true){
	gameScript.connected = true;
	}else{
	gameScript.connected = false;
	}
	
	}
	
	void  FixedUpdate (){
		ConnectTrailer();
	}
	  

	public void MakeConnection(){
		GetComponent<Rigidbody>().isKinematic = true;
		cPos = transform.position;
		hookObj = GameObject.FindGameObjectWithTag("hook");
		hookPos = hookObj.transform.position;
		connect = true;
	}

	public void DisconnectTrailer(){
		gameObject.transform.parent = null;
		GetComponent<Rigidbody>().isKinematic = false;
	}
		   
	public void ConnectTrailer (){
		if(connect==true){
				if(timer < 1.0f){		
				// Inside FixedUpdate, deltaTime is the fixed step. With connectSpeed 2 and a 0.02
				// s step, timer grows by 0.04, so the move takes about 25 steps.
				timer += connectSpeed*Time.deltaTime;
				
				// The target is read again each step, so the blend follows a hook that is moving.
				hookPos = hookObj.transform.position;
							
				transform.position = Vector3.Lerp(cPos, hookPos, timer);
			}else{
				transform.position = hookPos;			
				connect = false;
				timer = 0;
				// Once parented, the body moves with the hook; DisconnectTrailer undoes this.
				gameObject.transform.parent = hookObj.transform;
			}
		}
	}

}
