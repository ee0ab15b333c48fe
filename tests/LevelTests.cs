/*
 * Plays the world 1 levels and checks the gameplay rules: which car spawns, the start countdown,
 * the timer and help screens, the time limit, wins and what they save, lives and health lost to
 * hits, restarts and their ads, pause, control choice, siren, repair and reset, the XP texts, and
 * wheel and ball physics. Time is simulated with "wait", so each figure below follows from the
 * waits and drive speeds the commands give.
 */
using System.Linq;
using StandIn;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class LevelTests : GameTest
{
    [Fact]
    public void TheSelectedCarIsTheOneSpawned()
    {
        Load("Garage");
        Do("click GameManager SelectedCar 3");
        Load("Level1_Main");
        Assert.True(Shown("PoliceCar103"));
        // Only one object may carry the "car" tag, because other scripts, such as the waypoint
        // controller, look the car up by that tag.
        Assert.Single(GameObject.FindGameObjectsWithTag("car"));
    }

    [Fact]
    public void CountdownThenTimerTutorialHelpAndLevelName()
    {
        Load("World1");
        Do("click GameManager SelectLevel 0");
        Assert.Equal("Parking 1", Label("LevelNumberText").text);
        // The countdown starts at 3 and drops by one each second. After four seconds the blocking
        // panel is gone and the timer is running.
        Assert.Equal("3", Label("guiCountDown").text);
        Assert.True(Shown("HelpScreen"));
        Do("wait 1");
        Assert.Equal("2", Label("guiCountDown").text);
        Do("wait 3");
        Assert.False(Shown("panelBlock"));
        Assert.True(Script<GameplayController>("game").runTimer);
        Do("wait 10");
        Assert.False(Shown("HelpScreen"));
        Assert.Equal(1, Int("HelpScreen"));
        // Free ride shows its tutorial and holds the timer until the tutorial is closed.
        Load("LevelFreeRide");
        Do("wait 0.2");
        Assert.True(Shown("tutorialScreen"));
        Assert.False(Script<GameplayController>("game").runTimer);
        Do("click FreeRide HideTutorialScreen");
        Assert.False(Shown("tutorialScreen"));
        Assert.True(Script<GameplayController>("game").runTimer);
    }

    [Fact]
    public void TimerTurnsYellowThenRedThenFails()
    {
        Load("Level1_Main");
        // The countdown takes the first four of these 4.5 s. In all, the waits add up to 124.5 s
        // before Fail is checked; 1.1 s after that, time is frozen and exactly one interstitial
        // has been shown.
        Do("wait 4.5");
        Assert.Equal("01:59:51", Label("Timer").text);
        Do("wait 90");
        Assert.Equal(Color.yellow, Label("Timer").color);
        Do("wait 20");
        Assert.Equal(Color.red, Label("Timer").color);
        Assert.True(Script<AudioSource>("Timer").isPlaying);
        Do("wait 10");
        Assert.True(Shown("Fail"));
        Do("wait 1.1");
        Assert.Equal(0, Time.timeScale);
        Assert.Equal(1, Count("Ads: interstitial shown"));
    }

    [Fact]
    public void ParkingWinsSavesTimeBestTimeXPAndOpensTheNextLevel()
    {
        Load("Garage");
        WinParking();
        // With the default 4 s wait, the car sets off as the timer starts. The best time is saved
        // under the level's key, World1_LevelNum moves to 2 to open the next level, and the 1000
        // XP earned brings up car 3's icon.
        Assert.Equal("Level Completed in: 3.92 seconds", Label("LevelCompletedTimeText").text);
        Assert.True(Shown("NewBestTimeText"));
        Assert.Equal(3.92f, PlayerPrefs.GetFloat("Level1_Main_1_BestTime"));
        Assert.Equal(2, Int("World1_LevelNum"));
        Assert.Equal(1000, Int("xpTotal"));
        Assert.Equal("Total XP: 1000", Label("XPTotalText").text);
        Assert.True(Shown("iconMediumCar3"));
        Assert.False(Shown("GUI"));
        Assert.Equal(1, Count("Ads: interstitial shown"));
    }

    [Fact]
    public void ObstacleHitsCostLivesAndHealthThenCrash()
    {
        Load("Level1_Main");
        // From x = -10, z = 10 at 10 m/s, the car hits an obstacle within 1.2 s and loses one life
        // without failing; 4.2 s later it has lost its third life and failed. In Level4_Main the
        // same hit brings the health bar down to 0.9 and shows the collision notice for under a
        // second.
        Do("move PoliceCar1000 -10 0.5 10", "drive 0 0 10", "wait 1.2");
        Assert.True(Shown("LiveOff1"));
        Assert.False(Shown("LiveOn1"));
        Assert.False(Shown("Fail"));
        Do("wait 4.2");
        Assert.True(Shown("Fail"));
        Assert.True(Script<Car>("PoliceCar1000").LiveOff3.activeSelf);
        Load("Level4_Main");
        Do("move PoliceCar1000 -10 0.5 10", "drive 0 0 10", "wait 1.2");
        Assert.Equal(0.9f, GameObject.Find("PoliceHPBar").transform.localScale.x, 3);
        Assert.True(Shown("Collision"));
        Do("wait 1");
        Assert.False(Shown("Collision"));
    }

    [Fact]
    public void RestartCountsAndTheThirdShowsAnInterstitialNextLevelLoadsTheNextScene()
    {
        Load("Level1_Main");
        // Each R reloads the level, and the 0.02 s wait lets that reload run before the next key.
        // Three restarts show a single interstitial.
        for (int i = 1; i <= 3; i++) Do("key R", "wait 0.02");
        Assert.Equal(3, Int("RestartLevelNumber"));
        Assert.Equal(1, Count("Ads: interstitial shown"));
        Do("click game LoadNewLevel");
        Assert.Equal("Level2_Main", Engine.SceneName);
    }

    [Fact]
    public void EscapePausesAndResumes()
    {
        Load("Level1_Main");
        // Pausing stops time and swaps the two HUDs for the pause screen; a second Escape undoes
        // all of it.
        Do("key Escape");
        Assert.Equal(0, Time.timeScale);
        Assert.True(Shown("Pause"));
        Assert.False(Shown("GUI") || Shown("RCCui"));
        Do("key Escape");
        Assert.Equal(1, Time.timeScale);
        Assert.True(Shown("GUI") && Shown("RCCui"));
        Assert.False(Shown("Pause"));
    }

    [Fact]
    public void ControlChoiceSetsSteeringAndIsRemembered()
    {
        Load("Level1_Main");
        // The control choice is saved, so the reload keeps steering-wheel control. Choice 2
        // switches to accelerometer steering and stores 2.
        Do("click GameManager UseControl1");
        Assert.True(Script<RCCCarControllerV2>("PoliceCar1000").steeringWheelControl);
        Assert.True(Shown("ControlSelected1"));
        Assert.False(Shown("ControlSelected0"));
        Load("Level1_Main");
        Assert.True(Script<RCCCarControllerV2>("PoliceCar1000").steeringWheelControl);
        Do("click GameManager UseControl2");
        Assert.True(Script<RCCCarControllerV2>("PoliceCar1000").useAccelerometerForSteer);
        Assert.Equal(2, Int("CarControlsOption"));
    }

    [Fact]
    public void SirenTogglesSoundAndBlinkingLightBar()
    {
        Load("Level1_Main");
        Assert.False(Shown("Girofar"));
        Do("click SirenButton SirenSoundToggle");
        Assert.True(Script<AudioSource>("SirenButton").isPlaying);
        // The red light's state is read before and after 0.2 s to show that it blinks rather than
        // staying on.
        bool red = Shown("RedLight");
        Do("wait 0.2");
        Assert.NotEqual(red, Shown("RedLight"));
        Do("click SirenButton SirenSoundToggle");
        Assert.False(Shown("Girofar"));
    }

    [Fact]
    public void RepairAndResetReachTheCar()
    {
        Load("Level1_Main");
        // Reset stops the car even though it was driving at 5 m/s.
        Do("drive 0 0 5", "click RepairButton RepairCarButton", "click ResetButton ResetCarButton");
        Assert.Equal(1, Count("PoliceCar1000 repaired"));
        Assert.Equal(0, Script<Rigidbody>("PoliceCar1000").velocity.magnitude);
    }

    [Fact]
    public void XPTextsFollowHitsBonusesAndSaving()
    {
        Load("Garage");
        Do("click GameManager AddXP");
        Load("Level1_Main");
        Assert.Equal("500000", Label("xpTotalGUIText").text);
        // The level XP reads 220 after one bonus and one hit. The total stays at 500000 until the
        // level XP is saved into it.
        Do("click GameManager IncreaseXP", "click GameManager CollisionHit");
        Assert.Equal("220", Label("xpCurrentLevelText").text);
        Assert.Equal("Total XP : 500000", Label("xpTotalText").text);
        Do("click GameManager SaveLevelExperienceToTotalXP");
        Assert.Equal(500220, Int("xpTotal"));
    }

    [Fact]
    public void WheelSitsOnTheGroundAndTurnsAndFireThrowsABall()
    {
        Load("Level1_Main");
        Do("drive 0 0 10", "wait 0.1");
        Transform wheel = GameObject.Find("PoliceCar1000/Wheel").transform;
        // After one frame of driving, the wheel sits 0.4 m up and has turned. Fire1 then spawns a
        // ball clone moving at 10 m/s along z.
        Assert.Equal(0.4f, wheel.position.y, 3);
        Assert.NotEqual(Quaternion.identity, wheel.rotation);
        Do("key Fire1");
        GameObject ball = GameObject.Find("BallPrefab(Clone)");
        Assert.Equal(10, ball.GetComponent<Rigidbody>().velocity.z, 3);
    }
}
