/*
 * Tracks the player car's health. Hard hits on objects tagged obstacles cost health, and the loss
 * is shown by shrinking an HP bar's x scale. When health runs out, the car controller is stopped
 * and the GameplayController is told of the crash. gameScript is fetched only after a 0.3 s delay,
 * so Crashed and CollisionHit need it to be set by then.
 */
using UnityEngine;
using System.Collections;

public class PlayerCarDamage : MonoBehaviour {

	[HideInInspector]
	public bool crashed;
	[HideInInspector]
	private GameplayController gameScript;
	
	public float max_Health;
	public float cur_Health;
	public GameObject policeHPBar;
	
	public RCCCarControllerV2 playerCarControllerV2Script;
	
	public bool hasCollided;
	public bool isSmoke;
	public bool isEnemyCarDead;
	public bool isFire;
	
	public PlayerCarDamage(){
	   // Sets a default maximum of 100; Start copies the maximum into cur_Health.
	   max_Health = 100.0f;
	}
	
	public void Awake () {
			
	}
	
	// Use this for initialization
	public void Start () {
	policeHPBar = GameObject.Find("PoliceHPBar");
	
	cur_Health = max_Health;
	
	// In the free-ride level, health is set so high that 10-point hits barely move the bar.
	if(Application.loadedLevelName == "LevelFreeRide"){
	max_Health = 9999999;
	cur_Health = max_Health;
	Debug.Log("00000000000 VIATA nelimitata cur_Health = " + cur_Health);
	}
	
	StartCoroutine(FindGameScriptDelayed());
	}
	
	// Update is called once per frame
	public void Update () {
	
	if(cur_Health <= 0){
	
    // The guard makes the stop-and-crash step run once, even though health stays at or below zero
    // in later frames.
    if(isEnemyCarDead == false){
	playerCarControllerV2Script.engineRunning = false;
	playerCarControllerV2Script.canControl = false;
	isEnemyCarDead = true;
	
	Crashed();
	}
	}

	} // end void Update
	
	public IEnumerator FindGameScriptDelayed () {
	yield return new WaitForSeconds(0.3f);

	gameScript = GameObject.FindGameObjectWithTag("game").GetComponent<GameplayController>();
	}
	
	/// <summary>
	/// Run as a coroutine, so the one-second wait below does not block the collision.
	/// </summary>
	public IEnumerator OnCollisionEnter (Collision col) {
	
    string  colTag;
	colTag = col.gameObject.tag;
	
	if(hasCollided == false && colTag == "obstacles"){
	
	// Only hits above speed 9, as read from the car controller, cause damage.
	if(playerCarControllerV2Script.speed > 9 ){
	CollisionHit();
	cur_Health -= 10.0f;
	float calcHealth;
	// The bar shows the remaining fraction. For example, at max 100, three hits leave 70 and a
	// scale of 0.7; ten hits reach 0 and trigger Crashed in Update.
	calcHealth = cur_Health / max_Health;
	SetHealthBarValue (calcHealth);
	// Blocks further damage for one second, so one impact that reports several contacts costs only
	// 10.
	hasCollided = true;
	yield return new WaitForSeconds(1);
	hasCollided = false;
	}
	
	}	
	
	}
	
	public void SetHealthBarValue (float myHealth) {
	
	// Clamping keeps the bar between empty and full even when health goes below zero.
	policeHPBar.transform.localScale = new Vector3 (Mathf.Clamp (myHealth, 0.0f, 1f), policeHPBar.transform.localScale.y, policeHPBar.transform.localScale.z);
	
	}
	
	
	public void Crashed() {
    
	crashed = true;
	
	gameScript.Crashed();

	}
	
	public void CollisionHit() {
   
	StartCoroutine(gameScript.CollisionHit());
	
	} // end void CollisionHit

} // end class
