/*
 * Checks the game modes: the trailer level, objectives reached in order, the chase in which
 * enemies are rammed, free ride's distance, pick-ups and checkpoints, and the finish scene's
 * camera. Ram places the car behind an enemy so that each call lands exactly one hit.
 */
using StandIn;
using UnityEngine;
using Xunit;

public class ModeTests : GameTest
{
    /// <summary>Drives the car into an enemy from 6 m behind it at 108 km/h, then waits out the enemy's one-second guard.</summary>
    static void Ram(string enemy)
    {
        // From 6 m behind, 0.5 s at 30 m/s covers 15 m, so the hit lands. The stop and the 0.6 s
        // wait bring the total past the 1 s guard, so the next call's hit counts too.
        Vector3 p = GameObject.Find(enemy).transform.position;
        Do($"move PoliceCar1000 {p.x} 0.5 {p.z - 6}", "drive 0 0 30", "wait 0.5", "drive 0 0 0", "wait 0.6");
    }

    [Fact]
    public void TrailerLevelIsWonOnlyWithTheHitchedTrailerParked()
    {
        Load("Level2_Main");
        // Without the trailer, the same drive does not win. Hitching takes up to 1.2 s and parents
        // the trailer to the car's hook.
        Do("drive 0 0 10", "wait 4", "drive 0 0 0", "wait 0.5");
        Assert.False(Shown("Win"));
        Load("Level2_Main");
        Do("click Trailer MakeConnection", "wait 1.2");
        Assert.Equal(GameObject.Find("PoliceCar1000/Hook").transform, GameObject.Find("Trailer").transform.parent);
        Do("drive 0 0 10", "wait 4", "drive 0 0 0", "wait 0.5");
        Assert.True(Shown("Win"));
    }

    [Fact]
    public void ObjectivesOpenInOrderWithTheArrowOnTheCurrentOne()
    {
        Load("Level3_Main");
        Assert.True(Shown("ParkingSpot1"));
        Assert.False(Shown("ParkingSpot2") || Shown("ParkingSpotFinal"));
        // Driving for 2.2 s at 10 m/s reaches the first spot, which hides it and opens the second;
        // the arrow then points straight along z.
        Do("drive 0 0 10", "wait 2.2");
        Assert.False(Shown("ParkingSpot1"));
        Assert.True(Shown("ParkingSpot2"));
        Assert.Equal(0, GameObject.Find("ArrowGameObject").transform.rotation.eulerAngles.y, 1);
        Do("wait 6");
        Assert.True(Shown("Win"));
    }

    [Fact]
    public void RammedEnemiesBurnAndTheChaseIsWonWhenNoneIsLeft()
    {
        Load("Level4_Main");
        Do("wait 5");
        // Even without being rammed, enemy 2's health bar falls to 1 - 0.0576 = 0.9424 in the
        // first 5 s.
        Assert.Equal(1 - 28.8f / 5 / 100, GameObject.Find("EnemyCar 2/HPBar2").transform.localScale.x, 3);
        // Three rams only make enemy 1 smoke. The fourth stops its driving, hides its waypoints,
        // sets it on fire and leaves one enemy.
        for (int i = 0; i < 3; i++) Ram("EnemyCar 1");
        Assert.True(Script<ParticleSystem>("Smoke1").emission.enabled);
        Assert.False(Script<ParticleSystem>("FireMobile1").emission.enabled);
        Ram("EnemyCar 1");
        Assert.False(Script<RCCAICarController>("EnemyCar 1").enabled);
        Assert.False(Shown("EnemyCar 1/Waypoint Controller"));
        Assert.True(Script<ParticleSystem>("FireMobile1").emission.enabled);
        Assert.Equal(1, Script<EnemyManager>("GameManager").enemyLeft);
        for (int i = 0; i < 4; i++) Ram("EnemyCar 2");
        // Four rams finish enemy 2, yet the win shows only after another 4 s.
        Assert.False(Shown("Win"));
        Do("wait 4");
        Assert.True(Shown("Win"));
    }

    [Fact]
    public void ArrowPointsAtTheOffenderAndHealthBarsFaceTheCamera()
    {
        Load("Level4_Main");
        // Moving the enemy to x = 30 turns the arrow to 90 degrees. Each health bar's forward
        // matches the camera's back, so the bar faces the camera.
        Do("move \"EnemyCar 1\" 30 0.5 0", "wait 0.1");
        Assert.Equal(90, GameObject.Find("ArrowGameObject").transform.rotation.eulerAngles.y, 1);
        Vector3 back = GameObject.Find("RCCMainCamera").transform.rotation * Vector3.back;
        Assert.True(Vector3.Distance(back, GameObject.Find("HPBar1").transform.rotation * Vector3.forward) < 0.01f);
    }

    [Fact]
    public void FreeRideCountsKmUnlocksCarsByDistanceAndNeverCrashes()
    {
        Load("LevelFreeRide");
        // Starting at x = -30 and driving at 10 m/s, the label reads 0.09 km after 6 s. A further
        // 15 s passes the 0.2 km car 1 needs but not car 2's requirement, and the stored distance
        // lands between 200 and 250 m. Health in free ride stays at 9999999.
        Do("move PoliceCar1000 -30 0.5 0", "drive 0 0 10", "wait 6");
        Assert.Equal("0.09 km", Label("kmTravelledText").text);
        Assert.Equal(0, Int("car1Unlocked"));
        Do("wait 15");
        Assert.Equal(1, Int("car1Unlocked"));
        Assert.Equal(0, Int("car2Unlocked"));
        Assert.True(Shown("iconMediumCar1"));
        Assert.InRange(PlayerPrefs.GetFloat("distanceTravelled"), 200, 250);
        Assert.Equal(9999999, Script<PlayerCarDamage>("PoliceCar1000").cur_Health);
    }

    [Fact]
    public void FivePickUpsUnlockCarOneAndStayCollected()
    {
        Load("Garage");
        Load("LevelFreeRide");
        // The same 2.5 s drive from x = 10 collects two of the five pick-ups. A collected image is
        // hidden while an uncollected one spins, and collected pick-ups stay hidden after a
        // reload.
        Do("move PoliceCar1000 10 0.5 0", "drive 0 0 10", "wait 2.5");
        Assert.Equal("2 / 5", Label("pickUpCounterText").text);
        Assert.False(Shown("pickUpCar1_1image"));
        Assert.NotEqual(Quaternion.identity, GameObject.Find("pickUpCar1_2image").transform.rotation);
        Do("wait 3");
        Assert.Equal(1, Int("car1Unlocked"));
        Load("LevelFreeRide");
        Assert.False(Shown("pickUpCar1_4image"));
    }

    [Fact]
    public void CheckpointsCountAsTheCarPassesThem()
    {
        Load("LevelFreeRide");
        Assert.Equal("0 / 3", Label("checkpointsGUIText").text);
        // The waypoint controller moves on by at most one checkpoint per frame, and only while the
        // tagged car is within 5 m. That is why each move is followed by a wait that lets a frame
        // run.
        Do("move PoliceCar1000 20 0.5 18", "wait 0.1");
        Assert.Equal("1 / 3", Label("checkpointsGUIText").text);
        Do("move PoliceCar1000 20 0.5 40", "wait 0.1", "move PoliceCar1000 20 0.5 60", "wait 0.1");
        Assert.Equal("3 / 3", Label("checkpointsGUIText").text);
    }

    [Fact]
    public void FinishHidesTheHudAndTurnsTheCameraAroundItsTarget()
    {
        Load("Level1_Main");
        // Leaving a paused level for the finish scene restores time. Over 1 s the camera keeps its
        // distance from the origin and moves 0.5 to 0.7 m.
        Do("key Escape", "click GameManager LoadLevel LevelFinished");
        Assert.Equal("LevelFinished", Engine.SceneName);
        Assert.Equal(1, Time.timeScale);
        Assert.False(Shown("GUI") || Shown("RCCui") || Shown("ArrowGameObject"));
        Transform camera = GameObject.Find("RCCMainCamera").transform;
        Vector3 start = camera.position;
        Do("wait 1");
        Assert.Equal(start.magnitude, camera.position.magnitude, 3);
        Assert.InRange(Vector3.Distance(start, camera.position), 0.5f, 0.7f);
    }
}
