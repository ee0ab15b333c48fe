/*
 * Checks edge cases of the same rules: an empty name, sharing offline, slow hits and rams, a
 * slower win, restart wrapping, objectives out of order, the trailer's crash and unhitching, and
 * when a mode counts as completed.
 */
using StandIn;
using UnityEngine;
using Xunit;

public class RuleTests : GameTest
{
    [Fact]
    public void AnEmptySavedNameShowsPlayerAgain()
    {
        Load("MainMenu");
        // An empty name is shown as typed, but after a reload the label falls back to Player.
        Do("click _GameManager ShowChangeNameScreen", "type playerNameInput", "click _GameManager SavePlayerName");
        Assert.Equal("", Label("playerName").text);
        Load("MainMenu");
        Assert.Equal("Player", Label("playerName").text);
    }

    [Fact]
    public void SharingOfflineOnlyWarnsForThreeSeconds()
    {
        Do("net off");
        Load("Garage");
        Do("click GameManager ShareTwitterToUnlockCar2");
        // Sharing offline shows a warning for 3 s (still up at 2.9 s, gone by 3.1 s), unlocks
        // nothing and opens no page.
        Assert.True(Shown("NoInternetText2"));
        Assert.Equal(0, Int("car2Unlocked"));
        Do("wait 2.9");
        Assert.True(Shown("NoInternetText2"));
        Do("wait 0.2");
        Assert.False(Shown("NoInternetText2"));
        Assert.DoesNotContain(Engine.Logs, l => l.StartsWith("Application.OpenURL"));
    }

    [Fact]
    public void HitsUnderNineKmHDoNotCostALife()
    {
        Load("Level1_Main");
        // 2 m/s is 7.2 km/h, which is under the 9 km/h threshold.
        Do("move PoliceCar1000 -10 0.5 16", "drive 0 0 2", "wait 1.5");
        Assert.True(Shown("LiveOn1"));
        Assert.False(Shown("LiveOff1"));
    }

    [Fact]
    public void ASlowerWinKeepsTheBestTime()
    {
        WinParking();
        // The second win sets off a second later and so takes 4.92 s. The label turns white, and
        // both the 3.92 s best time and the level progress are kept.
        WinParking(wait: 5);
        Assert.Equal("Level Completed in: 4.92 seconds", Label("LevelCompletedTimeText").text);
        Assert.Equal(Color.white, Label("LevelCompletedTimeText").color);
        Assert.False(Shown("NewBestTimeText"));
        Assert.Equal(3.92f, PlayerPrefs.GetFloat("Level1_Main_1_BestTime"));
        Assert.Equal(2, Int("World1_LevelNum"));
    }

    [Fact]
    public void RestartCountWrapsAfterTheFourth()
    {
        Load("Level1_Main");
        // The count goes 1, 2, 3, 4 and back to 1 on the fifth restart, still with only one
        // interstitial.
        for (int i = 1; i <= 5; i++) Do("key R", "wait 0.02");
        Assert.Equal(1, Int("RestartLevelNumber"));
        Assert.Equal(1, Count("Ads: interstitial shown"));
    }

    [Fact]
    public void AnObjectiveReachedOutOfOrderDoesNotCount()
    {
        Load("Level3_Main");
        // Jumping to later spots while the first is still open counts none of them.
        Do("move PoliceCar1000 0 0.5 40", "wait 0.5", "move PoliceCar1000 0 0.5 80", "wait 0.5");
        Assert.True(Shown("ParkingSpot1"));
        Assert.False(Shown("Win"));
    }

    [Fact]
    public void TrailerCrashesOnConesAndCanBeUnhitched()
    {
        Load("Level2_Main");
        Do("click Trailer MakeConnection", "wait 1.2", "drive 0 0 10", "wait 4");
        Assert.False(Shown("Win"));
        Do("click Trailer DisconnectTrailer");
        Assert.Null(GameObject.Find("Trailer").transform.parent);
        Assert.False(Script<Rigidbody>("Trailer").isKinematic);
        Load("Level2_Main");
        // With the car moved to x = 6, the trailer is dragged into cones, which fails the level.
        Do("click Trailer MakeConnection", "wait 1.2", "move PoliceCar1000 6 0.5 10", "drive 0 0 10", "wait 1.5");
        Assert.True(Shown("Fail"));
    }

    [Fact]
    public void SlowRamsAndSlowObstacleHitsDoNoDamage()
    {
        Load("Level4_Main");
        // Ramming at 4 m/s (14.4 km/h), or an enemy hitting an obstacle at 5 m/s, leaves its
        // health at 100.
        Do("move PoliceCar1000 0 0.5 24", "drive 0 0 4", "wait 1");
        Assert.Equal(100, Script<Enemy1CarDamage>("EnemyCar 1").cur_Health);
        Script<Rigidbody>("EnemyCar 1").velocity = new Vector3(0, 0, 5);
        Do("move \"EnemyCar 1\" -10 0.5 34", "wait 1");
        Assert.Equal(100, Script<Enemy1CarDamage>("EnemyCar 1").cur_Health);
    }

    [Fact]
    public void AModeIsCompletedOnlyAfterItsLastLevel()
    {
        // Winning two of the three levels, or replaying the first, does not complete mode 1.
        WinParking(0);
        WinParking(1);
        Load("WorldSelect");
        Assert.False(Shown("CompletedText1"));
        Assert.Equal("1", Label("LockTextUI2").text);
        WinParking(0);
        Load("World1");
        Assert.Equal(0, Int("GameMode1Completed"));
    }
}
