/*
 * Runs one timed parking level. A countdown drives failure, and parked flags drive success;
 * parkingspot sets one of those flags. Start finds the scene's UI, car and ad objects by name or
 * tag. Update counts down, reads the flags and keys, and starts CrashedMenu or ClearMenu, which
 * both end by pausing the game. Success saves the elapsed time, a best time, level progress and
 * car unlocks in PlayerPrefs. Restarts are counted in PlayerPrefs, so an interstitial shows on one
 * restart in every four.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

#pragma warning disable 108
#pragma warning disable 114


[System.Serializable]
public class GameplayController : MonoBehaviour
{
	protected string  currentLevel;
	protected int  worldIndex;
	protected int  levelIndex;
	/// <summary>
	/// Set only by the failure methods, so the delay check in Update reloads the scene after a
	/// failure but not after a win.
	/// </summary>
	private bool  restartLevel;
    private bool  nextLevel;
    private bool  setTimer;
	/// <summary>
	/// Counts seconds once setTimer is armed; on reaching timerDelay it goes back to 0.
	/// </summary>
	private float  timer;
	public float  timerDelay;
	public bool  runTimer = true;

	/// <summary>
	/// Set in the Inspector; Start copies it to levelInitialTime, and Update counts it down to 0.
	/// </summary>
	public float  timeLeft;
	public Text  timerText;
	private bool  isTimerSoundPlaying;

	/// <summary>
	/// Whole minutes, whole seconds and hundredths of timeLeft, computed in Update for FormatTime.
	/// </summary>
	private int min;
	private int sec;
	private int fraction;
	 
	public GUISkin  skin; 

	private bool  outOfTime;
	private bool  crashed;
	private bool  cargoLost;

	private GameObject  trailerObject;
	private GameObject  carObject;

	/// <summary>
	/// When a trailer is in the scene, both parked flags must be true to finish.
	/// </summary>
	[HideInInspector]
	public bool carParked;
	[HideInInspector]
	public bool trailerParked;

	private Car carScript;

	private bool  isTrailer;

	[HideInInspector]
	public bool  connected;
	private bool  help;

	public GameObject  gui;
	public GameObject  RCCui;
	public GameObject  failScreen;
	public GameObject  winScreen;
	public GameObject  collisionScreen;
	public RCCCarControllerV2  carControllerV2Script;

	public GoogleMobileAdsDemoScript  adMobScript;
	public bool  adMobShowInterstitial = false;

	/// <summary>
	/// Saved under RestartLevelNumber; RestartLevel uses it to decide when to show the ad.
	/// </summary>
	public int  restartLevelNumber;

	public AudioSource  musicBackground;

	//BEST TIME
	public float  levelInitialTime = 0;
	public float  levelCompletedTime = 0;
	public Text  levelCompletedTimeText;
	public GameObject  newBestTimeText;

	/// <summary>
	/// Latched when ClearMenu starts, so ClearMenu runs only once per scene load.
	/// </summary>
	public bool  stopRepeating;

	public UnlockCarMessages  unlockCarMessagesScript;

	public virtual void  Awake (){
	}

	public virtual void  Start (){
	levelCompletedTimeText = GameObject.Find("LevelCompletedTimeText").GetComponent<Text>();
	        newBestTimeText = GameObject.Find("NewBestTimeText");

	carControllerV2Script = GameObject.FindGameObjectWithTag("car").GetComponent<RCCCarControllerV2>();
	unlockCarMessagesScript = GameObject.Find("GameManager").GetComponent<UnlockCarMessages>();

	// Time.timeScale survives a scene load, and the end menus leave it at 0, so a reloaded level
	// would stay frozen without this.
	Time.timeScale = 1;

	AudioListener.volume = PlayerPrefs.GetFloat("curVolume");

	failScreen = GameObject.Find("Fail");
	winScreen = GameObject.Find("Win");
        collisionScreen = GameObject.Find("Collision");

	gui = GameObject.Find("GUI");
	RCCui = GameObject.Find("RCCui");
	timerText = GameObject.Find("Timer").GetComponent<Text>();

	carScript = GameObject.FindGameObjectWithTag("car").GetComponent<Car>();
	trailerObject = GameObject.FindGameObjectWithTag("trailer");
	isTrailer = trailerObject != null;

		if(GameObject.Find("Music") != null){
        		musicBackground = GameObject.Find("Music").GetComponent<AudioSource>();
		}

		if(musicBackground != null){	
		  //Pause background music on gamestart
		  if (musicBackground.isPlaying) {
                  musicBackground.Pause();
                  Debug.Log("audio.Play()   ---    music PAUSED");
		  }
		}


                // CAPTURE INITIAL TIME
                levelInitialTime = timeLeft;

                // ENSURE TIME LABELS ARE OFF
                if(newBestTimeText != null)
                {
                        newBestTimeText.SetActive(false);
                }



		// These screens are found above while still active, because GameObject.Find returns only
		// active objects, and are hidden only after that.
		failScreen.SetActive(false);
		winScreen.SetActive(false);
		collisionScreen.SetActive(false);

		adMobScript = GameObject.Find("game").GetComponent<GoogleMobileAdsDemoScript>();

	        // Cleared on each scene load, so AdMobinterstitialSHOW may show one interstitial in
	        // this level.
	        adMobShowInterstitial = false;
		adMobScript.RequestInterstitial();
		adMobScript.RequestBanner();
		adMobScript.bannerView.Show();


	currentLevel = Application.loadedLevelName;
	        restartLevelNumber = PlayerPrefs.GetInt("RestartLevelNumber");

		stopRepeating = false;
		}

	public virtual void  Update (){
		// The value 4, saved by the restart after the ad, comes back here as 0, so the counter
		// cycles through 0 to 3.
		if(restartLevelNumber > 3 || restartLevelNumber <0){
		   restartLevelNumber = 0;
		}

// Example: timeLeft 75.5 gives min 1, sec 15 and fraction 50.
min = (int)(timeLeft / 60);
sec = (int)(timeLeft % 60);
fraction = (int)((timeLeft * 100) % 100);

if(runTimer) {
	// OutOfTime clears runTimer, so this branch runs once.
	if(timeLeft > 0){
	timeLeft -= (1 * Time.deltaTime);
}
	else
	{
	timeLeft = 0;
	OutOfTime();
	}
}

// Uses scaled time, so the count stops once a menu sets Time.timeScale to 0.
if(setTimer){
	if(timer < timerDelay){
		timer += (1 * Time.deltaTime);
		
	}
	else{
		timer =0;
		
		if(restartLevel){
			RestartLevel();
		}
	}
 }
		
		// Neither flag is ever cleared, so CrashedMenu is started again each frame; the flag in
		// AdMobinterstitialSHOW limits this to one ad.
		if(crashed || outOfTime){	
			  StartCoroutine_Auto(CrashedMenu());	
		}
		
		// This check comes before the parking test, so ClearMenu starts on the frame after
		// NextLevel has set levelCompletedTime.
		if(nextLevel && !stopRepeating){
			stopRepeating = true;
			 StartCoroutine_Auto(ClearMenu());
		}
		
		// NextLevel repeats on every parked frame, but timeLeft is frozen by then, so the elapsed
		// time stays the same.
		if(isTrailer){
			if(carParked && trailerParked){
				NextLevel();
			}
		}
		else if(carParked){
			NextLevel();
		}
		
if(Input.GetKeyDown (KeyCode.R)){
RestartLevel();
}

if(Input.GetKeyUp (KeyCode.F1)){
if(help)
	{
	   help = false;
}

	else
	{
	   help = true;
}

}

		// Both limits are inclusive; at exactly 10 the red branch below runs next and wins.
		if(runTimer && timeLeft <= 30 && timeLeft >= 10){
			 timerText.color = Color.yellow;
		}
		
		// playTimerSound holds isTimerSoundPlaying for one second, so below 10 seconds the sound
		// plays about once a second.
		if(runTimer && !isTimerSoundPlaying && timeLeft <= 10){
			 timerText.color = Color.red;
              StartCoroutine_Auto(playTimerSound());
		}
		   
	}

	public virtual IEnumerator playTimerSound (){
		 isTimerSoundPlaying = true;
		        timerText.GetComponent<AudioSource>().Play();        
		        yield return new WaitForSeconds(1f);
		 isTimerSoundPlaying = false;
	}
	
	 /// <summary>
	 /// OutOfTime, CargoLost and Crashed all arm the restart delay and stop the countdown. Of the
	 /// three flags, Update reads only outOfTime and crashed to show the fail menu.
	 /// </summary>
	 public virtual void  OutOfTime (){
                outOfTime = true;
                setTimer = true;
                restartLevel = true;
                runTimer = false;
	}
	

	public virtual void  CargoLost (){
                cargoLost = true;
                setTimer = true;
                restartLevel = true;
                runTimer = false;
}

	public virtual void  Crashed (){
                crashed = true;
                setTimer = true;
                restartLevel = true;
                runTimer = false;
	}

	/// <summary>
	/// restartLevel stays false here, so the delay never reloads the scene. Example: elapsed time
	/// is 120 - 45.3 = 74.7 seconds.
	/// </summary>
	public virtual void  NextLevel (){
		nextLevel = true;
		setTimer = true;
		runTimer = false;

		//CAPTURE ELAPSE TIME
		levelCompletedTime = levelInitialTime - timeLeft;
		if(carScript != null){
                	carScript.Clear();
		}
	}

	/// <summary>
	/// The values 0, 1 and 3 count up and reload. The value 2 also asks for the interstitial, so
	/// the third restart in each cycle shows an ad. The count is saved because Start reads it again
	/// after the reload.
	/// </summary>
	public virtual void  RestartLevel (){
        	if(restartLevelNumber == 0 || restartLevelNumber == 1 || restartLevelNumber == 3){
				restartLevelNumber++;
        		PlayerPrefs.SetInt("RestartLevelNumber",restartLevelNumber);
			Application.LoadLevel(Application.loadedLevel);
		}
		else{				
			if (restartLevelNumber == 2){
				restartLevelNumber++;
        			PlayerPrefs.SetInt("RestartLevelNumber",restartLevelNumber);
				Application.LoadLevel(Application.loadedLevel);
				AdMobinterstitialSHOW();			
			}
    		}
	}

	/// <summary>
	/// Loads the next build index and wraps to index 1 after the last one. Example: with 10 scenes,
	/// index 9 goes to 1.
	/// </summary>
	public virtual void  LoadNewLevel (){
                int levelCount ;
                int curLevel ;
		levelCount = Application.levelCount ;
		curLevel = Application.loadedLevel;
		levelCount = levelCount -1;
		if(curLevel < levelCount){
			Application.LoadLevel(curLevel+1);
		}
		else{
			Application.LoadLevel(1);
		}
	}



	public virtual void  OnGUI (){
		GUI.skin = skin;
		timerText.text = FormatTime();
		}

	/// <summary>
	/// Builds mm:ss:ff, padding each field to two digits. Example: min 1, sec 15, fraction 50 gives
	/// "01:15:50".
	/// </summary>
	public virtual string  FormatTime (){
		string timeText;
		if(min < 10){
			timeText = "0" + min.ToString() + ":";
		}
		else{
			timeText = min.ToString() + ":";
		}

		if(sec < 10){
			timeText = timeText + "0" + sec.ToString() + ":";
		}
		else{
			timeText = timeText + sec.ToString() + ":";
		}

		if(fraction < 10){
			timeText = timeText + "0" + fraction.ToString();
		}
		else{
			timeText = timeText + fraction.ToString();
		}
		return timeText;
	}
		
		public virtual IEnumerator CollisionHit (){
		        collisionScreen.SetActive (true);  
		        yield return new WaitForSeconds(1f);
		        collisionScreen.SetActive (false); 
           }

		/// <summary>
		/// Ends a won level: it hides the HUD, shows the win screen and stops the car, then saves
		/// progress and unlocks before it pauses.
		/// </summary>
		public virtual IEnumerator ClearMenu (){
		gui.SetActive(false);
		RCCui.SetActive(false);
                winScreen.SetActive (true);

		carControllerV2Script.engineRunning = false;
		carControllerV2Script.canControl = false;

		if(Application.loadedLevelName == "Level1_Main"){
			// Advances progress only when the finished level, LevelID + 1, is the highest unlocked
			// one. Example: LevelID 2 with a saved 3 saves 4, while LevelID 0 changes nothing.
			if( PlayerPrefs.GetInt("LevelID") +1 == PlayerPrefs.GetInt("World1_LevelNum")){
				PlayerPrefs.SetInt("World1_LevelNum",PlayerPrefs.GetInt("World1_LevelNum")+1);
			}
		}
               else if(Application.loadedLevelName == "Level2_Main"){
                        if( PlayerPrefs.GetInt("LevelID") +1 == PlayerPrefs.GetInt("World2_LevelNum")){
                                PlayerPrefs.SetInt("World2_LevelNum",PlayerPrefs.GetInt("World2_LevelNum")+1);
                        }
                }
            else if(Application.loadedLevelName == "Level3_Main"){
                        if( PlayerPrefs.GetInt("LevelID") +1 == PlayerPrefs.GetInt("World3_LevelNum")){
                                PlayerPrefs.SetInt("World3_LevelNum",PlayerPrefs.GetInt("World3_LevelNum")+1);
                        }
                }
            else if(Application.loadedLevelName == "Level4_Main"){
                        if( PlayerPrefs.GetInt("LevelID") +1 == PlayerPrefs.GetInt("World4_LevelNum")){
                                PlayerPrefs.SetInt("World4_LevelNum",PlayerPrefs.GetInt("World4_LevelNum")+1);
                        }
                }

		UpdateBestTime(levelCompletedTime);
		
		// A car flag of 3 means unlocked. Each car the XP reaches also becomes CarID, so the last
		// one unlocked in this pass is the one kept.
		if(PlayerPrefs.GetInt("Car3") != 3 && PlayerPrefs.GetInt("xpTotal") >= PlayerPrefs.GetInt("Car3Value")){
			PlayerPrefs.SetInt("Car3",3);
			PlayerPrefs.SetInt("CarID",3);	
			StartCoroutine_Auto(unlockCarMessagesScript.showNewCarUnlocked3());
		}
		
		if(PlayerPrefs.GetInt("Car4") != 3 && PlayerPrefs.GetInt("xpTotal") >= PlayerPrefs.GetInt("Car4Value")){
			PlayerPrefs.SetInt("Car4",3);
			PlayerPrefs.SetInt("CarID",4);	
			StartCoroutine_Auto(unlockCarMessagesScript.showNewCarUnlocked4());
		}
		
		if(PlayerPrefs.GetInt("Car5") != 3 && PlayerPrefs.GetInt("xpTotal") >= PlayerPrefs.GetInt("Car5Value")){
			PlayerPrefs.SetInt("Car5",3);
			PlayerPrefs.SetInt("CarID",5);	
			StartCoroutine_Auto(unlockCarMessagesScript.showNewCarUnlocked5());
		}
		
		if(PlayerPrefs.GetInt("Car6") != 3 && PlayerPrefs.GetInt("xpTotal") >= PlayerPrefs.GetInt("Car6Value")){
			PlayerPrefs.SetInt("Car6",3);
			PlayerPrefs.SetInt("CarID",6);	
			StartCoroutine_Auto(unlockCarMessagesScript.showNewCarUnlocked6());
		}
		
		if(PlayerPrefs.GetInt("Car7") != 3 && PlayerPrefs.GetInt("xpTotal") >= PlayerPrefs.GetInt("Car7Value")){
			PlayerPrefs.SetInt("Car7",3);
			PlayerPrefs.SetInt("CarID",7);	
			StartCoroutine_Auto(unlockCarMessagesScript.showNewCarUnlocked7());
		}
		
		if(PlayerPrefs.GetInt("Car8") != 3 && PlayerPrefs.GetInt("xpTotal") >= PlayerPrefs.GetInt("Car8Value")){
			PlayerPrefs.SetInt("Car8",3);
			PlayerPrefs.SetInt("CarID",8);	
			StartCoroutine_Auto(unlockCarMessagesScript.showNewCarUnlocked8());
		}
		
	   // The wait lets the win screen appear before the ad and the pause.
	   yield return new WaitForSeconds(1f);
	   AdMobinterstitialSHOW();
	   Time.timeScale = 0;
           }

	/// <summary>
	/// Failure counterpart of ClearMenu: it shows the fail screen, then the ad and the pause one
	/// second later.
	/// </summary>
	public virtual IEnumerator CrashedMenu (){
		gui.SetActive(false);
		RCCui.SetActive(false);
        failScreen.SetActive (true);
        yield return new WaitForSeconds(1f);
		AdMobinterstitialSHOW();
		Time.timeScale = 0;
           }

	public virtual void  AdMobinterstitialSHOW (){
		if(!adMobShowInterstitial){
        		adMobScript.ShowInterstitial();
			adMobShowInterstitial = true;
}
	}

	public virtual void  UpdateBestTime ( float levelCompletedTime  ){
		float knownBestTime ;
		// A stored 0 means no best time yet, so 1000 seconds is the time to beat.
		if(PlayerPrefs.GetFloat(Application.loadedLevelName + "_" + (PlayerPrefs.GetInt("LevelID") +1) + "_BestTime")==0){
			knownBestTime = 1000;
		}
		else{
			knownBestTime = PlayerPrefs.GetFloat(Application.loadedLevelName + "_" + (PlayerPrefs.GetInt("LevelID") +1) + "_BestTime");
		}


		levelCompletedTimeText.text = "Level Completed in: " + levelCompletedTime.ToString("F2") + " seconds";

		// The unrounded time is compared, but the saved value is rounded to hundredths. Example:
		// 74.736 is saved as 74.74.
		if( (levelCompletedTime) < knownBestTime ){
			
			//convert level time to display value
			knownBestTime = Mathf.Round(levelCompletedTime*100) / 100;

			//Save new fastest time for level
			PlayerPrefs.SetFloat(Application.loadedLevelName + "_" + (PlayerPrefs.GetInt("LevelID") +1) + "_BestTime", knownBestTime );

		levelCompletedTimeText.color = Color.yellow;
		newBestTimeText.SetActive(true);
		}

}
}
