/*
 * Checks the garage scene through the shared player: the carousel that shows one car at a time,
 * the lock panels, what unlocks cars (distance, pick-ups, XP and sharing), the rank display, the
 * turntable and the online-only video button. Several tests first earn progress in another scene
 * and then reload the garage, so what they check is what the garage reads back from saved data as
 * it loads.
 */
using StandIn;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class GarageTests : GameTest
{
    [Fact]
    public void CarouselShowsOneCarAtATimeAndSavesTheChoice()
    {
        Load("Garage");
        Assert.True(Shown("car0"));
        Assert.False(Shown("arrowPreviousCar"));
        // Car 0 comes first. One step shows the previous arrow and hides car 0 with its panel, and
        // seven more steps reach car 8, the last, where the next arrow is hidden.
        Do("click GameManager NextCar");
        Assert.True(Shown("car1") && Shown("uiCar1") && Shown("arrowPreviousCar"));
        Assert.False(Shown("car0") || Shown("uiCar0"));
        for (int i = 2; i <= 8; i++) Do("click GameManager NextCar");
        Assert.True(Shown("car8"));
        Assert.False(Shown("arrowNextCar"));
        // SelectedCar stores the chosen car under two keys, while ShowUnlockedCarInGarage sets the
        // car the carousel opens on next time. That is why the reload shows car 5 though car 3 is
        // selected.
        Do("click GameManager SelectedCar 3", "click GameManager ShowUnlockedCarInGarage 5");
        Assert.Equal(3, Int("selectedPlayerCar"));
        Assert.Equal(3, Int("CarID"));
        Load("Garage");
        Assert.True(Shown("car5"));
    }

    [Fact]
    public void LockPanelsShowTheKmAndPickUpsStillNeeded()
    {
        Load("Garage");
        Do("click GameManager NextCar");
        Assert.True(Shown("uiCar1Locked"));
        Assert.Equal("0.20 km Remaining", Label("kmRemainingCar1Text").text);
        Assert.Equal("5 PickUps remaining", Label("pickUpsTextCar1").text);
        Load("LevelFreeRide");
        // Driving from x = 10 for 2.5 s collects two pick-ups and covers some distance, so the
        // remaining figures drop to 3 and 0.17 km while the saved requirement stays at 0.2.
        Do("move PoliceCar1000 10 0.5 0", "drive 0 0 10", "wait 2.5");
        Load("Garage");
        Do("click GameManager NextCar");
        Assert.Equal("3 PickUps remaining", Label("pickUpsTextCar1").text);
        Assert.Equal("0.17 km Remaining", Label("kmRemainingCar1Text").text);
        Assert.Equal(0.2f, PlayerPrefs.GetFloat("kmNeededForCar1"));
    }

    [Fact]
    public void XPWonUnlocksTheCarsWhoseThresholdIsReached()
    {
        Load("Garage");
        Assert.Equal(1000, Int("Car3Value"));
        Assert.Equal(10000, Int("Car8Value"));
        // One parking win earns 1000 XP, which meets car 3's threshold of 1000 but not car 4's.
        WinParking();
        Load("Garage");
        Assert.Equal(1, Int("car3Unlocked"));
        Assert.Equal(0, Int("car4Unlocked"));
        for (int i = 1; i <= 3; i++) Do("click GameManager NextCar");
        Assert.True(Shown("uiCar3Unlocked"));
        Do("click GameManager NextCar");
        Assert.True(Shown("uiCar4Locked"));
    }

    [Fact]
    public void FreeXPIsAddedShownAndKept()
    {
        Load("Garage");
        Assert.Equal("0 XP", Label("xpTotalText").text);
        // AddXP adds 500000 XP, far above car 8's threshold of 10000; the short wait lets a frame
        // redraw the total.
        Do("click GameManager AddXP", "wait 0.1");
        Assert.Equal("500000 XP", Label("xpTotalText").text);
        Assert.Equal(1, Int("car8Unlocked"));
    }

    [Fact]
    public void RankLevelsUpEveryPlayerLevelTimesThirtyKmOnce()
    {
        Load("LevelFreeRide");
        // Moving 91000 m along z counts 91 km. At the level number times 30 km per level, levels 1
        // and 2 use 30 + 60 = 90 km, which leaves 1 km of level 3's 90. The second visit shows
        // that the level-up is not applied again.
        Do("move PoliceCar1000 0 0.5 91000", "wait 0.1");
        for (int visit = 1; visit <= 2; visit++)
        {
            Load("Garage");
            Do("wait 0.1");
            Assert.Equal("3", Label("playerLevelText").text);
            Assert.Equal("Detective", Label("playerRankText").text);
            Assert.Equal("1.00 / 90 KM", Label("kmCurrentRequiredText").text);
            Assert.Equal(90, Script<Slider>("kmProgressBar").maxValue);
            Assert.Equal(3, Int("playerLevel"));
        }
    }

    [Fact]
    public void TurntableTurns()
    {
        Load("Garage");
        Do("wait 1");
        // That is about 10 degrees a second; the range leaves room for frame steps.
        Assert.InRange(GameObject.Find("Turntable").transform.rotation.eulerAngles.y, 9.5f, 10.5f);
    }

    [Fact]
    public void VideoButtonWorksOnlyOnline()
    {
        // Interactability is decided as the garage loads, which is why each network change is
        // followed by a reload.
        Do("net off");
        Load("Garage");
        Assert.False(Script<Button>("WatchAVideoButton").interactable);
        Do("net on");
        Load("Garage");
        Assert.True(Script<Button>("WatchAVideoButton").interactable);
    }

    [Fact]
    public void SharingOnlineUnlocksCarOneInTheGarage()
    {
        Load("Garage");
        // Sharing online unlocks car 1 at once, opens the share page and leaves the scene
        // unchanged.
        Do("click GameManager ShareFacebookToUnlockCar1", "click GameManager NextCar");
        Assert.Equal("Garage", Engine.SceneName);
        Assert.True(Shown("uiCar1Unlocked"));
        Assert.False(Shown("uiCar1Locked"));
        Assert.Contains(Engine.Logs, l => l.StartsWith("Application.OpenURL: https://www.facebook.com/sharer"));
    }
}
